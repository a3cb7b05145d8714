/*
 * Pushes single rows from this desktop app to a remote MySQL database for four tables: pay rolls,
 * pay roll activities, sent messages and message templates. Each method follows the same path. It
 * copies the sync settings from the form's text boxes into shared fields, shows pictureBox2 as a
 * busy marker and polls for internet access. It then opens an SSH session, forwards a loopback
 * port to the database host, runs one parameterized INSERT or UPDATE chosen by quiry_type, and
 * tears the tunnel down. Success is signalled only by setting the shared onlineQueryStatus field
 * to "yes". Connection and query failures inside the SSH block are logged to log.txt and shown in
 * a status box rather than thrown.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySqlConnector;
using Renci.SshNet;

namespace MibeRio
{
    public partial class Form1 : Form
    {

        //===========================User Pay Roll===========================================

        private async Task OnlineUserPayRoll(string quiry_type, string id, string userId, string salaryAmount, string oldMustPay, string activitiesDebtAmount, string activitiesAddAmount, string activitiesMinAmount, string camManAmount, string thisMonthAmount, string finalPayRollAmount, string createdpayRollDateTime, string createdpayyRollByUserId, string updatedpayyRollDateTime, string updatedpayyRollByUserId, string deletedpayyRollDateTime, string deletedpayyRollByUserId, string realCreatedpayyRollDateTime, string accountantpayyRollBoxId)
        {
            // The shared connection fields are refreshed from the sync text boxes on every call,
            // so edited settings take effect on the next sync without a restart. The other methods
            // in this file write the same fields, so whichever call ran last decides their values.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;

            // An empty port box leaves sshPort at whatever it already held. Text that isn't a
            // valid integer makes Convert.ToInt32 throw here, before the try block, so that
            // exception reaches the caller.
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }

            localdbHost = syncLocaldbHost_TXT.Text;

            if (syncLocalPort_TXT.Text != "")
            {
                // localPort is used twice: as the port the tunnel listens on and as the Port in
                // the connection string, so the two always agree.
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }

            remoteHost = syncRemoteHost_TXT.Text;

            if (syncRemotePort_TXT.Text != "")
            {
                // remotePort and remoteHost are reached from the SSH server's side of the tunnel,
                // not from this machine, so a host name like localhost would mean the SSH server
                // itself.
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }

            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            // Busy marker for the whole operation; it is hidden again before the early no-internet
            // return and after the SSH block.
            pictureBox2.Visible = true;

            // At most five connectivity checks with maxTimeOutDelay between them. When every check
            // fails, attempts 0 to 3 each fail, increment and wait. The fifth failure raises
            // attempt to 5, logs and returns without a final wait, so a machine that stays offline
            // waits four delays in total. A successful check breaks out at once.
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
                    // The no-internet notice is appended to ErrorStatus_TXT as a running history,
                    // while connection errors below overwrite CurentStatus_TXT. log.txt is a
                    // relative path, resolved against the process's current directory.
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    // Returning here skips the SSH work entirely and leaves onlineQueryStatus as
                    // it was.
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }


            // SSH client configuration
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The handler must be attached before Connect, because HostKeyReceived is
                    // raised during the handshake and subscribing afterwards would miss it.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.24", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // The forward is attached to the connected client before Start, since a
                    // forwarded port only works through a session.
                    portForward.Start();

                    // MySQL connection string
                    string connStr = $"Server=127.0.0.24;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    // The connection string (above) targets the tunnel endpoint, not remoteHost,
                    // so MySQL traffic travels inside the SSH session. SslMode=None turns off
                    // MySQL's own TLS, and Connect Timeout=120 allows up to two minutes for the
                    // open.
                    using (var conn = new MySqlConnection(connStr))
                    {
                        // Open is synchronous, so it runs on a thread-pool thread to keep the form
                        // responsive. When this method is called from the UI thread, it resumes
                        // there afterwards, and the control updates after the await rely on that.
                        await Task.Run(() => conn.Open());

                        //insert
                        if (quiry_type == "insert")
                        {
                            // Eighteen columns, each bound to a named parameter of the same name.
                            // Values arrive as strings and are sent as string parameters, leaving
                            // the conversion to the column types to the server.
                            string insertQuery = "INSERT INTO userPayRoll_TB (id, userId, salaryAmount, oldMustPay, activitiesDebtAmount, activitiesAddAmount, activitiesMinAmount, camManAmount, thisMonthAmount, finalPayRollAmount, createdpayRollDateTime, createdpayyRollByUserId, updatedpayyRollDateTime, updatedpayyRollByUserId, deletedpayyRollDateTime,deletedpayyRollByUserId, realCreatedpayyRollDateTime, accountantpayyRollBoxId) VALUES (@id, @userId, @salaryAmount, @oldMustPay, @activitiesDebtAmount, @activitiesAddAmount, @activitiesMinAmount, @camManAmount, @thisMonthAmount, @finalPayRollAmount, @createdpayRollDateTime, @createdpayyRollByUserId, @updatedpayyRollDateTime, @updatedpayyRollByUserId, @deletedpayyRollDateTime, @deletedpayyRollByUserId, @realCreatedpayyRollDateTime, @accountantpayyRollBoxId)";
                            using (var cmd = new MySqlCommand(insertQuery, conn))
                            {
                                // Parameters are matched by name, so the order of these calls need
                                // not follow the column list. The names must match the
                                // placeholders exactly, including the differing createdpayRoll and
                                // createdpayyRoll spellings.
                                cmd.Parameters.AddWithValue("@id", id);
                                cmd.Parameters.AddWithValue("@userId", userId);
                                cmd.Parameters.AddWithValue("@salaryAmount", salaryAmount);
                                cmd.Parameters.AddWithValue("@oldMustPay", oldMustPay);
                                cmd.Parameters.AddWithValue("@activitiesDebtAmount", activitiesDebtAmount);
                                cmd.Parameters.AddWithValue("@activitiesAddAmount", activitiesAddAmount);
                                cmd.Parameters.AddWithValue("@activitiesMinAmount", activitiesMinAmount);
                                cmd.Parameters.AddWithValue("@camManAmount", camManAmount);
                                cmd.Parameters.AddWithValue("@thisMonthAmount", thisMonthAmount);
                                cmd.Parameters.AddWithValue("@finalPayRollAmount", finalPayRollAmount);
                                cmd.Parameters.AddWithValue("@createdpayRollDateTime", createdpayRollDateTime);
                                cmd.Parameters.AddWithValue("@createdpayyRollByUserId", createdpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@updatedpayyRollDateTime", updatedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@updatedpayyRollByUserId", updatedpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@deletedpayyRollDateTime", deletedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@deletedpayyRollByUserId", deletedpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@realCreatedpayyRollDateTime", realCreatedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@accountantpayyRollBoxId", accountantpayyRollBoxId);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                // This is set only after ExecuteNonQuery returns; a server error
                                // jumps to the catch and skips it. Nothing here resets it, so a
                                // caller testing for "yes" must clear it first, or an earlier
                                // success will show through.
                                onlineQueryStatus = "yes";
                            }
                        }
                        //update
                        else if (quiry_type == "update")
                        {
                            // Rewrites every column except id for the row whose id matches. If no
                            // row matches, ExecuteNonQuery reports zero affected rows without
                            // throwing, so onlineQueryStatus still becomes "yes".
                            string updateQuery = "UPDATE userPayRoll_TB SET userId = @userId, salaryAmount = @salaryAmount, oldMustPay = @oldMustPay, activitiesDebtAmount = @activitiesDebtAmount, activitiesAddAmount = @activitiesAddAmount, activitiesMinAmount = @activitiesMinAmount, camManAmount = @camManAmount, thisMonthAmount = @thisMonthAmount, finalPayRollAmount = @finalPayRollAmount, createdpayRollDateTime = @createdpayRollDateTime, createdpayyRollByUserId = @createdpayyRollByUserId, updatedpayyRollDateTime = @updatedpayyRollDateTime, updatedpayyRollByUserId = @updatedpayyRollByUserId, deletedpayyRollDateTime = @deletedpayyRollDateTime, deletedpayyRollByUserId = @deletedpayyRollByUserId, realCreatedpayyRollDateTime = @realCreatedpayyRollDateTime, accountantpayyRollBoxId = @accountantpayyRollBoxId WHERE id = @id";
                            using (var cmd = new MySqlCommand(updateQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@userId", userId);
                                cmd.Parameters.AddWithValue("@salaryAmount", salaryAmount);
                                cmd.Parameters.AddWithValue("@oldMustPay", oldMustPay);
                                cmd.Parameters.AddWithValue("@activitiesDebtAmount", activitiesDebtAmount);
                                cmd.Parameters.AddWithValue("@activitiesAddAmount", activitiesAddAmount);
                                cmd.Parameters.AddWithValue("@activitiesMinAmount", activitiesMinAmount);
                                cmd.Parameters.AddWithValue("@camManAmount", camManAmount);
                                cmd.Parameters.AddWithValue("@thisMonthAmount", thisMonthAmount);
                                cmd.Parameters.AddWithValue("@finalPayRollAmount", finalPayRollAmount);
                                cmd.Parameters.AddWithValue("@createdpayRollDateTime", createdpayRollDateTime);
                                cmd.Parameters.AddWithValue("@createdpayyRollByUserId", createdpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@updatedpayyRollDateTime", updatedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@updatedpayyRollByUserId", updatedpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@deletedpayyRollDateTime", deletedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@deletedpayyRollByUserId", deletedpayyRollByUserId);
                                cmd.Parameters.AddWithValue("@realCreatedpayyRollDateTime", realCreatedpayyRollDateTime);
                                cmd.Parameters.AddWithValue("@accountantpayyRollBoxId", accountantpayyRollBoxId);
                                // @id is added last but binds by name to the WHERE clause, not to
                                // a position.
                                cmd.Parameters.AddWithValue("@id", id);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }

                        // With a quiry_type other than "insert" or "update", no statement runs.
                        // The connection and tunnel are still opened and closed, and
                        // onlineQueryStatus keeps its earlier value.
                        conn.Close();
                    }
                    // Stop and Disconnect run only on the success path. After an exception they
                    // are skipped, and disposing client at the end of the using block ends the
                    // session instead.
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // A failure in Connect, the forward, Open or the query ends up here. The
                    // message replaces CurentStatus_TXT and is appended to log.txt with a
                    // timestamp, and the exception goes no further.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Reached after both success and a caught error, so the busy marker is cleared in
            // either case.
            pictureBox2.Visible = false;
        }
        //=================================================================
        //===========================User Pay Roll Activities===========================================

        private async Task OnlineUserPayRollActivities(string quiry_type, string id, string userId, string amount, string activityType, string note, string createdpayRollActivityDateTime, string createdpayyRollActivityByUserId, string updatedpayyRollActivityDateTime, string updatedpayyRollActivityByUserId, string deletedpayyRollActivityDateTime, string deletedpayyRollActivityByUserId, string realCreatedpayyRollActivityDateTime, string accountantpayyRollActivityBoxId)
        {
            // Same flow as the pay roll method, applied to userPayRollActivities_TB with thirteen
            // columns. It rewrites the same shared settings fields, so if two sync methods
            // overlap, both use whichever values were read last.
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

            // Same five-check limit as above. Offline runs of this method and the pay roll method
            // each spend their own four delays here.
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
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }


            // SSH client configuration
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.25", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection string
                    string connStr = $"Server=127.0.0.25;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    // Server in the connection string must name the same loopback address the
                    // forward listens on. Changing one without the other makes MySQL connect to
                    // nothing, or to another method's tunnel.
                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        //insert
                        if (quiry_type == "insert")
                        {
                            // note and activityType go in as parameters, so free text containing
                            // quotes or semicolons is stored literally rather than parsed as SQL.
                            string insertQuery = "INSERT INTO userPayRollActivities_TB (id, userId, amount, activityType, note, createdpayRollActivityDateTime, createdpayyRollActivityByUserId, updatedpayyRollActivityDateTime, updatedpayyRollActivityByUserId, deletedpayyRollActivityDateTime, deletedpayyRollActivityByUserId, realCreatedpayyRollActivityDateTime, accountantpayyRollActivityBoxId) VALUES (@id, @userId, @amount, @activityType, @note, @createdpayRollActivityDateTime, @createdpayyRollActivityByUserId, @updatedpayyRollActivityDateTime, @updatedpayyRollActivityByUserId, @deletedpayyRollActivityDateTime, @deletedpayyRollActivityByUserId, @realCreatedpayyRollActivityDateTime, @accountantpayyRollActivityBoxId)";
                            using (var cmd = new MySqlCommand(insertQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@id", id);
                                cmd.Parameters.AddWithValue("@userId", userId);
                                cmd.Parameters.AddWithValue("@amount", amount);
                                cmd.Parameters.AddWithValue("@activityType", activityType);
                                cmd.Parameters.AddWithValue("@note", note);
                                cmd.Parameters.AddWithValue("@createdpayRollActivityDateTime", createdpayRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@createdpayyRollActivityByUserId", createdpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@updatedpayyRollActivityDateTime", updatedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@updatedpayyRollActivityByUserId", updatedpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@deletedpayyRollActivityDateTime", deletedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@deletedpayyRollActivityByUserId", deletedpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@realCreatedpayyRollActivityDateTime", realCreatedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@accountantpayyRollActivityBoxId", accountantpayyRollActivityBoxId);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                // As with pay rolls, only a statement that returns without error
                                // sets the flag.
                                onlineQueryStatus = "yes";
                            }
                        }
                        //update
                        else if (quiry_type == "update")
                        {
                            // The row is found by id alone, and userId is overwritten like the
                            // other columns. Passing a different userId therefore reassigns the
                            // activity to that user rather than narrowing the match.
                            string updateQuery = "UPDATE userPayRollActivities_TB SET userId = @userId, amount = @amount, activityType = @activityType, note = @note, createdpayRollActivityDateTime = @createdpayRollActivityDateTime, createdpayyRollActivityByUserId = @createdpayyRollActivityByUserId, updatedpayyRollActivityDateTime = @updatedpayyRollActivityDateTime, updatedpayyRollActivityByUserId = @updatedpayyRollActivityByUserId, deletedpayyRollActivityDateTime = @deletedpayyRollActivityDateTime, deletedpayyRollActivityByUserId = @deletedpayyRollActivityByUserId, realCreatedpayyRollActivityDateTime = @realCreatedpayyRollActivityDateTime, accountantpayyRollActivityBoxId = @accountantpayyRollActivityBoxId WHERE id = @id";
                            using (var cmd = new MySqlCommand(updateQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@userId", userId);
                                cmd.Parameters.AddWithValue("@amount", amount);
                                cmd.Parameters.AddWithValue("@activityType", activityType);
                                cmd.Parameters.AddWithValue("@note", note);
                                cmd.Parameters.AddWithValue("@createdpayRollActivityDateTime", createdpayRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@createdpayyRollActivityByUserId", createdpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@updatedpayyRollActivityDateTime", updatedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@updatedpayyRollActivityByUserId", updatedpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@deletedpayyRollActivityDateTime", deletedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@deletedpayyRollActivityByUserId", deletedpayyRollActivityByUserId);
                                cmd.Parameters.AddWithValue("@realCreatedpayyRollActivityDateTime", realCreatedpayyRollActivityDateTime);
                                cmd.Parameters.AddWithValue("@accountantpayyRollActivityBoxId", accountantpayyRollActivityBoxId);
                                cmd.Parameters.AddWithValue("@id", id);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }

                        // Closing before the tunnel stops means the MySQL session ends while its
                        // transport is still up.
                        conn.Close();
                    }
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // The error text is the same in all four methods, so a log.txt line does not
                    // say which table failed; only the exception message tells them apart.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }
        //=================================================================
        //===========================Messages Sent===========================================

        private async Task OnlineMessagesSent(string quiry_type, string id, string customerPhone, string messageId)
        {
            // Records a sent message as an id, customerPhone and messageId row in messagesSent_TB.
            // Only "insert" is handled, so any other quiry_type opens the tunnel, runs nothing and
            // leaves onlineQueryStatus unchanged.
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

            // Connectivity polling identical to the methods above: five checks, four waits at
            // most.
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
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }


            // SSH client configuration
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.26", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection string
                    string connStr = $"Server=127.0.0.26;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        // The form stays responsive while the open runs on the thread pool. The
                        // two-minute connect timeout can keep pictureBox2 visible that long if the
                        // tunnel is up but MySQL doesn't answer.
                        await Task.Run(() => conn.Open());

                        //insert
                        if (quiry_type == "insert")
                        {
                            // Three columns. customerPhone is stored exactly as passed, with no
                            // formatting or checks in this method.
                            string insertQuery = "INSERT INTO messagesSent_TB (id, customerPhone, messageId) VALUES (@id, @customerPhone, @messageId)";
                            using (var cmd = new MySqlCommand(insertQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@id", id);
                                cmd.Parameters.AddWithValue("@customerPhone", customerPhone);
                                cmd.Parameters.AddWithValue("@messageId", messageId);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                // Reaching this line means the row was accepted; the flag can't
                                // tell a caller which of the four tables it came from.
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
                    // The message overwrites whatever an earlier sync left in CurentStatus_TXT.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Cleared on both the success and the caught-error paths.
            pictureBox2.Visible = false;

            
        }
        //=================================================================
        //===========================Messages Templates===========================================

        private async Task OnlineMessagesTemplates(string quiry_type, string id, string templateName, string addCustomerName, string message, string createdTemplateDateTime, string createdTemplateUserId, string updatedTemplateDateTime, string updatedTemplateByUserId, string deletedTemplateDateTime, string deletedTemplateByUserId)
        {
            // Uploads a message template to messagesTemplates_TB with ten columns, insert only,
            // like the sent-messages method. Deletion is recorded only through the deleted columns
            // of an inserted row; no UPDATE or DELETE is sent from here.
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

            // Same polling as above; a failed run is reported in ErrorStatus_TXT and log.txt
            // without touching the database.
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
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }


            // SSH client configuration
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.27", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection string
                    string connStr = $"Server=127.0.0.27;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        // The connection is opened only after portForward.Start, since it connects
                        // to the local listener that Start creates.
                        await Task.Run(() => conn.Open());

                        //insert
                        if (quiry_type == "insert")
                        {
                            // The creator column is named createdTemplateUserId, while the updater
                            // and deleter columns end in ByUserId. The parameters follow the
                            // column names exactly.
                            string insertQuery = "INSERT INTO messagesTemplates_TB (id, templateName, addCustomerName, message, createdTemplateDateTime, createdTemplateUserId, updatedTemplateDateTime, updatedTemplateByUserId, deletedTemplateDateTime, deletedTemplateByUserId) VALUES (@id, @templateName, @addCustomerName, @message, @createdTemplateDateTime, @createdTemplateUserId, @updatedTemplateDateTime, @updatedTemplateByUserId, @deletedTemplateDateTime, @deletedTemplateByUserId)";

                            using (var cmd = new MySqlCommand(insertQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@id", id);
                                cmd.Parameters.AddWithValue("@templateName", templateName);
                                cmd.Parameters.AddWithValue("@addCustomerName", addCustomerName);
                                // The message body is bound as a parameter, so placeholders or
                                // quotes inside template text are stored unchanged.
                                cmd.Parameters.AddWithValue("@message", message);
                                cmd.Parameters.AddWithValue("@createdTemplateDateTime", createdTemplateDateTime);
                                cmd.Parameters.AddWithValue("@createdTemplateUserId", createdTemplateUserId);
                                cmd.Parameters.AddWithValue("@updatedTemplateDateTime", updatedTemplateDateTime);
                                cmd.Parameters.AddWithValue("@updatedTemplateByUserId", updatedTemplateByUserId);
                                cmd.Parameters.AddWithValue("@deletedTemplateDateTime", deletedTemplateDateTime);
                                cmd.Parameters.AddWithValue("@deletedTemplateByUserId", deletedTemplateByUserId);
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                // The flag is set only after the insert succeeds.
                                onlineQueryStatus = "yes";
                            }
                        }

                        // After the using block disposes conn, the forward is stopped and the
                        // session is disconnected, in that order.
                        conn.Close();
                    }                   
                    
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // Caught errors stop here without reaching the caller, which learns of them
                    // only through onlineQueryStatus not becoming "yes".
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Cleared last, after the SSH client has been disposed.
            pictureBox2.Visible = false;
        }
        //=================================================================

    }
}
