/*
 * Sends insert or update statements for four record kinds (settings, delivery people, product
 * notes and tables) to a remote MySQL database through an SSH local port forward, each in its own
 * async method. Every method first copies connection settings from the sync text boxes into form
 * fields, then checks internet availability up to five times with a delay between checks. Once
 * online, it connects over SSH, forwards a loopback address and port to the remote database host,
 * opens a MySqlConnection through that forward and runs one parameterised statement chosen by
 * quiry_type. On success it sets onlineQueryStatus to "yes"; on any exception inside the SSH block
 * it writes the message to CurentStatus_TXT and appends it to log.txt.
 */
using MySqlConnector;
using Renci.SshNet;
using System;
using System.IO;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {

        #region online settings

        /// <summary>
        /// Writes one Settings_TB row, either inserting or updating by id, with every column taken
        /// from a parameter as a string. The SSH and database parameters are only stored as column
        /// values; the tunnel itself is built from the text boxes read below. Any quiry_type other
        /// than "insert" or "update" still connects and opens the database, then closes it without
        /// running a statement.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineSettings(string quiry_type, string id, string buyBillDefaultBoxId, string soldBillDefaultBoxId, string POSBillDefaultBoxId, string receiptVoucherDefaultBoxId, string payVoucherDefaultBoxId, string soldBillCameraDefaultBoxId, string syncSshHost, string syncSshUsername, string syncSshPassword, string syncSshPort, string syncLocaldbHost, string syncLocalPort, string syncRemoteHost, string syncRemotePort, string syncDbUser, string syncDbPassword, string syncDbName, string domain, string whatsAppSesionName, string WhatsAppMessageHeader, string WhatsAppMessageFotter, string WhatsAppSendBuyBill, string WhatAppSendSaleBill, string WhatsAppSentPosBill, string WhatsAppSendPayVoucher, string WhatsAppSendReceiptVoucher, string WhatsAppSendCameralBill)
        {
            // These assignments overwrite form-level fields shared by all four methods, so the
            // last call to run decides their values until the next call.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // An empty port box leaves sshPort at whatever value it held before. Convert.ToInt32
            // throws FormatException on non-numeric text, and because this runs before the try
            // block that exception reaches the caller, not the catch below.
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }

            // localdbHost is stored in the shared field, but the connection string below uses its
            // own fixed loopback address.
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

            // pictureBox2 is shown here and hidden again on each way out of the method: the
            // no-internet return and the line after the SSH using block.
            pictureBox2.Visible = true;
            int maxRetries = 5;
            int attempt = 0;
            // Up to five checks with a delay after each failed one except the last. Example: five
            // failed checks give attempt values 1 to 5 and four waits of maxTimeOutDelay; on the
            // fifth failure the method logs and returns before waiting again.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                else
                {
                    attempt++;
                    // The return skips the SSH block entirely, so onlineQueryStatus is left as it
                    // was and nothing reaches the database.
                    if (attempt >= maxRetries)
                    {
                        File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now + "\n");
                        ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now + Environment.NewLine);
                        pictureBox2.Visible = false;
                        return;
                    }
                    // Task.Delay yields to the UI thread during the wait instead of blocking it.
                    await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
                }
            }

            // The using block disposes the client even when an exception jumps past the Stop and
            // Disconnect calls at the end of the try.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The handler is attached before Connect because the host key is offered
                    // during the connection handshake.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.16", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // The server address must match the forward's bound address above, or the
                    // connection has no listener to reach. MySQL TLS is off here; the bytes travel
                    // inside the SSH forward. Connect Timeout is in seconds.
                    var connStr = $"Server=127.0.0.16;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        // Open and ExecuteNonQuery are synchronous, so they run on a pool thread;
                        // the await then resumes on the UI context, which lets the later lines
                        // touch controls.
                        await System.Threading.Tasks.Task.Run(() => conn.Open());

                        // The comparison is case-sensitive, so "Insert" matches neither branch.
                        if (quiry_type == "insert")
                        {
                            // The column list and the VALUES list must stay in the same order,
                            // since each column takes the value at its position.
                            string insertQuery1 = "INSERT INTO Settings_TB (id, buyBillDefaultBoxId, soldBillDefaultBoxId, POSBillDefaultBoxId, receiptVoucherDefaultBoxId, payVoucherDefaultBoxId, soldBillCameraDefaultBoxId, syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain, whatsAppSesionName, WhatsAppMessageHeader, WhatsAppMessageFotter, WhatsAppSendBuyBill, WhatAppSendSaleBill, WhatsAppSentPosBill, WhatsAppSendPayVoucher,WhatsAppSendReceiptVoucher, WhatsAppSendCameralBill) VALUES (@id, @buyBillDefaultBoxId, @soldBillDefaultBoxId, @POSBillDefaultBoxId, @receiptVoucherDefaultBoxId, @payVoucherDefaultBoxId, @soldBillCameraDefaultBoxId, @syncSshHost, @syncSshUsername, @syncSshPassword, @syncSshPort, @syncLocaldbHost, @syncLocalPort, @syncRemoteHost, @syncRemotePort, @syncDbUser, @syncDbPassword, @syncDbName, @domain, @whatsAppSesionName, @WhatsAppMessageHeader, @WhatsAppMessageFotter, @WhatsAppSendBuyBill, @WhatAppSendSaleBill, @WhatsAppSentPosBill, @WhatsAppSendPayVoucher, @WhatsAppSendReceiptVoucher, @WhatsAppSendCameralBill)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                // AddWithValue passes each string as a string parameter, so
                                // converting it to the column's type is left to MySQL.
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@buyBillDefaultBoxId", buyBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@soldBillDefaultBoxId", soldBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@POSBillDefaultBoxId", POSBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@receiptVoucherDefaultBoxId", receiptVoucherDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@payVoucherDefaultBoxId", payVoucherDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@soldBillCameraDefaultBoxId", soldBillCameraDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@syncSshHost", syncSshHost);
                                cmd1.Parameters.AddWithValue("@syncSshUsername", syncSshUsername);
                                cmd1.Parameters.AddWithValue("@syncSshPassword", syncSshPassword);
                                cmd1.Parameters.AddWithValue("@syncSshPort", syncSshPort);
                                cmd1.Parameters.AddWithValue("@syncLocaldbHost", syncLocaldbHost);
                                cmd1.Parameters.AddWithValue("@syncLocalPort", syncLocalPort);
                                cmd1.Parameters.AddWithValue("@syncRemoteHost", syncRemoteHost);
                                cmd1.Parameters.AddWithValue("@syncRemotePort", syncRemotePort);
                                cmd1.Parameters.AddWithValue("@syncDbUser", syncDbUser);
                                cmd1.Parameters.AddWithValue("@syncDbPassword", syncDbPassword);
                                cmd1.Parameters.AddWithValue("@syncDbName", syncDbName);
                                cmd1.Parameters.AddWithValue("@domain", domain);
                                cmd1.Parameters.AddWithValue("@whatsAppSesionName", whatsAppSesionName);
                                cmd1.Parameters.AddWithValue("@WhatsAppMessageHeader", WhatsAppMessageHeader);
                                cmd1.Parameters.AddWithValue("@WhatsAppMessageFotter", WhatsAppMessageFotter);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendBuyBill", WhatsAppSendBuyBill);
                                cmd1.Parameters.AddWithValue("@WhatAppSendSaleBill", WhatAppSendSaleBill);
                                cmd1.Parameters.AddWithValue("@WhatsAppSentPosBill", WhatsAppSentPosBill);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendPayVoucher", WhatsAppSendPayVoucher);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendReceiptVoucher", WhatsAppSendReceiptVoucher);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendCameralBill", WhatsAppSendCameralBill);
                                // A server-side error here, such as a rejected row, throws and is
                                // handled by the catch, so the status line below is not reached.
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                // Set only after the statement runs without throwing; these
                                // methods never reset it, so a caller checking it needs to clear
                                // it first.
                                onlineQueryStatus = "yes";

                            }
                        }
                        else if (quiry_type == "update")
                        {

                            // Every column except id is overwritten. If no row has this id the
                            // statement affects zero rows without an error, and onlineQueryStatus
                            // still becomes "yes".
                            string updateQuery = "UPDATE Settings_TB SET buyBillDefaultBoxId = @buyBillDefaultBoxId, soldBillDefaultBoxId = @soldBillDefaultBoxId, POSBillDefaultBoxId = @POSBillDefaultBoxId, receiptVoucherDefaultBoxId = @receiptVoucherDefaultBoxId, payVoucherDefaultBoxId = @payVoucherDefaultBoxId, soldBillCameraDefaultBoxId = @soldBillCameraDefaultBoxId, syncSshHost = @syncSshHost, syncSshUsername = @syncSshUsername, syncSshPassword = @syncSshPassword, syncSshPort = @syncSshPort, syncLocaldbHost = @syncLocaldbHost, syncLocalPort = @syncLocalPort, syncRemoteHost = @syncRemoteHost, syncRemotePort = @syncRemotePort, syncDbUser = @syncDbUser, syncDbPassword = @syncDbPassword, syncDbName = @syncDbName, domain = @domain, whatsAppSesionName = @whatsAppSesionName, WhatsAppMessageHeader = @WhatsAppMessageHeader, WhatsAppMessageFotter = @WhatsAppMessageFotter , WhatsAppSendBuyBill = @WhatsAppSendBuyBill , WhatAppSendSaleBill = @WhatAppSendSaleBill , WhatsAppSentPosBill = @WhatsAppSentPosBill, WhatsAppSendPayVoucher = @WhatsAppSendPayVoucher, WhatsAppSendReceiptVoucher = @WhatsAppSendReceiptVoucher , WhatsAppSendCameralBill = @WhatsAppSendCameralBill WHERE id = @id";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@buyBillDefaultBoxId", buyBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@soldBillDefaultBoxId", soldBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@POSBillDefaultBoxId", POSBillDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@receiptVoucherDefaultBoxId", receiptVoucherDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@payVoucherDefaultBoxId", payVoucherDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@soldBillCameraDefaultBoxId", soldBillCameraDefaultBoxId);
                                cmd1.Parameters.AddWithValue("@syncSshHost", syncSshHost);
                                cmd1.Parameters.AddWithValue("@syncSshUsername", syncSshUsername);
                                cmd1.Parameters.AddWithValue("@syncSshPassword", syncSshPassword);
                                cmd1.Parameters.AddWithValue("@syncSshPort", syncSshPort);
                                cmd1.Parameters.AddWithValue("@syncLocaldbHost", syncLocaldbHost);
                                cmd1.Parameters.AddWithValue("@syncLocalPort", syncLocalPort);
                                cmd1.Parameters.AddWithValue("@syncRemoteHost", syncRemoteHost);
                                cmd1.Parameters.AddWithValue("@syncRemotePort", syncRemotePort);
                                cmd1.Parameters.AddWithValue("@syncDbUser", syncDbUser);
                                cmd1.Parameters.AddWithValue("@syncDbPassword", syncDbPassword);
                                cmd1.Parameters.AddWithValue("@syncDbName", syncDbName);
                                cmd1.Parameters.AddWithValue("@domain", domain);
                                cmd1.Parameters.AddWithValue("@whatsAppSesionName", whatsAppSesionName);
                                cmd1.Parameters.AddWithValue("@WhatsAppMessageHeader", WhatsAppMessageHeader);
                                cmd1.Parameters.AddWithValue("@WhatsAppMessageFotter", WhatsAppMessageFotter);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendBuyBill", WhatsAppSendBuyBill);
                                cmd1.Parameters.AddWithValue("@WhatAppSendSaleBill", WhatAppSendSaleBill);
                                cmd1.Parameters.AddWithValue("@WhatsAppSentPosBill", WhatsAppSentPosBill);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendPayVoucher", WhatsAppSendPayVoucher);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendReceiptVoucher", WhatsAppSendReceiptVoucher);
                                cmd1.Parameters.AddWithValue("@WhatsAppSendCameralBill", WhatsAppSendCameralBill);
                                // MySqlConnector matches parameters by name, so adding @id last
                                // has no effect on which value goes where.
                                cmd1.Parameters.AddWithValue("@id", id);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }
                        }

                        // The using block would also close the connection; the explicit Close
                        // makes the order clear: database first, then forward, then SSH.
                        conn.Close();
                    }


                    // Stop port forwarding
                    portForward.Stop();
                    // Close the SSH connection
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown inside the try reach here. The forward and client are
                    // not stopped explicitly on this path and rely on the client's disposal.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now + "\n");
                }

            }
            pictureBox2.Visible = false;
        }

        #endregion

        #region online DelivaryMan

        /// <summary>
        /// Inserts or updates a delivaryMan_TB row keyed by id. The setup, internet retries and
        /// tunnel follow the same steps as OnlineSettings, with a different loopback address.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineDelivaryMan(string quiry_type, string id, string delivaryName, string delivaryCostPercentage, string delivaryCostValue)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // As in OnlineSettings, an empty box keeps the previous sshPort, and non-numeric text
            // throws before the try block.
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
            // Same five-check limit, with a delay between failed checks and a return after the
            // fifth failure.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                else
                {
                    attempt++;
                    if (attempt >= maxRetries)
                    {
                        File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now + "\n");
                        ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now + Environment.NewLine);

                        pictureBox2.Visible = false;
                        return;
                    }
                    await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
                }
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {

                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.17", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // The server address must equal the forward's address above.
                    var connStr = $"Server=127.0.0.17;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await System.Threading.Tasks.Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // Cost percentage and cost value arrive as strings and are bound
                            // unchanged; any numeric parsing is left to the database column types.
                            string insertQuery1 = "INSERT INTO delivaryMan_TB (id, delivaryName, delivaryCostPercentage, delivaryCostValue) VALUES (@id, @delivaryName, @delivaryCostPercentage, @delivaryCostValue)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@delivaryName", delivaryName);
                                cmd1.Parameters.AddWithValue("@delivaryCostPercentage", delivaryCostPercentage);
                                cmd1.Parameters.AddWithValue("@delivaryCostValue", delivaryCostValue);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }
                        }
                        else if (quiry_type == "update")
                        {

                            // Changes the name and both cost columns of the row whose id matches;
                            // a missing id updates nothing but is not treated as an error.
                            string updateQuery = "UPDATE delivaryMan_TB SET delivaryName = @delivaryName , delivaryCostPercentage = @delivaryCostPercentage , delivaryCostValue = @delivaryCostValue WHERE id = @id";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@delivaryName", delivaryName);
                                cmd1.Parameters.AddWithValue("@delivaryCostPercentage", delivaryCostPercentage);
                                cmd1.Parameters.AddWithValue("@delivaryCostValue", delivaryCostValue);
                                cmd1.Parameters.AddWithValue("@id", id);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                // Reached only when ExecuteNonQuery returned without throwing.
                                onlineQueryStatus = "yes";

                            }
                        }

                        conn.Close();
                    }


                    // Stop port forwarding
                    portForward.Stop();
                    // Close the SSH connection
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // The exception text goes to both the status box and log.txt, each with the
                    // current local time.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now + "\n");
                }

            }
            pictureBox2.Visible = false;
        }

        #endregion

        #region online ProductsNotes

        /// <summary>
        /// Inserts or updates one productsNotes_TB row holding only an id and a note. The
        /// connection steps match the other methods in this file.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineProductsNotes(string quiry_type, string id, string note)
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
            // Up to five internet checks before giving up; the early return leaves
            // onlineQueryStatus unchanged.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                else
                {
                    attempt++;
                    if (attempt >= maxRetries)
                    {
                        File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now + "\n");
                        ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now + Environment.NewLine);

                        pictureBox2.Visible = false;
                        return;
                    }
                    await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
                }
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {

                    // Registered before Connect so the handler runs while the server presents its
                    // host key.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();



                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.18", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Must name the same loopback address the forward above was bound to.
                    var connStr = $"Server=127.0.0.18;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await System.Threading.Tasks.Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // An id that already exists is handled by the server; if it rejects
                            // the row, the exception goes to the catch and the status is not set.
                            string insertQuery1 = "INSERT INTO productsNotes_TB (id, note) VALUES (@id, @note)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@note", note);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }
                        }
                        else if (quiry_type == "update")
                        {

                            // Only the note column changes; the id identifies the row and is not
                            // rewritten.
                            string updateQuery = "UPDATE productsNotes_TB SET note = @note WHERE id = @id";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@note", note);
                                cmd1.Parameters.AddWithValue("@id", id);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }
                        }

                        // Closing the connection before portForward.Stop lets the MySQL session
                        // end while the tunnel is still up.
                        conn.Close();
                    }


                    // Stop port forwarding
                    portForward.Stop();
                    // Close the SSH connection
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Error text shows in CurentStatus_TXT, while the no-internet case writes to
                    // ErrorStatus_TXT instead.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now + "\n");
                }

            }
            pictureBox2.Visible = false;
        }

        #endregion

        #region OnlineTables

        /// <summary>
        /// Inserts or updates a tables_TB row. Unlike the other tables, the key column here is
        /// tableId rather than id. Connection handling matches the other methods.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineTables(string quiry_type, string tableId, string tableName, string tablePlace, string tableStatus)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Empty port boxes keep the previous port values, so a first call with empty boxes
            // uses the fields' initial values.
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
            // Same retry rule: five checks and at most four waits of maxTimeOutDelay before giving
            // up.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                else
                {
                    attempt++;
                    if (attempt >= maxRetries)
                    {
                        File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now + "\n");
                        ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now + Environment.NewLine);

                        pictureBox2.Visible = false;
                        return;
                    }
                    await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
                }
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {

                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();





                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.19", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Must use the same loopback address as the forward above.
                    var connStr = $"Server=127.0.0.19;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await System.Threading.Tasks.Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // All four values, including tableStatus, are bound as strings.
                            string insertQuery1 = "INSERT INTO tables_TB (tableId, tableName, tablePlace, tableStatus) VALUES (@tableId, @tableName, @tablePlace, @tableStatus)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@tableId", tableId);
                                cmd1.Parameters.AddWithValue("@tableName", tableName);
                                cmd1.Parameters.AddWithValue("@tablePlace", tablePlace);
                                cmd1.Parameters.AddWithValue("@tableStatus", tableStatus);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }
                        }
                        else if (quiry_type == "update")
                        {

                            // Rewrites name, place and status of the row whose tableId matches;
                            // zero matching rows is not an error.
                            string updateQuery = "UPDATE tables_TB SET tableName = @tableName,tablePlace = @tablePlace , tableStatus = @tableStatus  WHERE tableId = @tableId";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@tableName", tableName);
                                cmd1.Parameters.AddWithValue("@tablePlace", tablePlace);
                                cmd1.Parameters.AddWithValue("@tableStatus", tableStatus);
                                cmd1.Parameters.AddWithValue("@tableId", tableId);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                // The caller sees "yes" after either branch, with no distinction
                                // between insert and update.
                                onlineQueryStatus = "yes";

                            }
                        }

                        conn.Close();
                    }


                    // Stop port forwarding
                    portForward.Stop();
                    // Close the SSH connection
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Catches failures from the SSH connect, the forward start, opening the
                    // database and the statement alike, and records each one the same way.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now + "\n");
                }

            }
            // Runs after both success and a caught exception, but not when an exception thrown
            // before the try, such as a bad port number, leaves the method.
            pictureBox2.Visible = false;
        }

        #endregion

    }
}
