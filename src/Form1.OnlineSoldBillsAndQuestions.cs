/*
 * Pushes single rows from this form to a remote MySQL database reached through an SSH tunnel:
 * opinion questions, sold-bill delivery details and sold bills. Each of the three methods runs the
 * same sequence. It copies the sync settings from the form's text boxes into shared fields, shows
 * pictureBox2 and polls IsInternetAvailable up to five times. It then connects SSH with
 * CheckSshHostKey attached, forwards a loopback port to the database host, opens a MySqlConnection
 * on that forward, and runs one parameterized INSERT or UPDATE chosen by quiry_type. A statement
 * that returns without error sets the shared onlineQueryStatus field to "yes". Errors inside the
 * tunnel stage are shown in CurentStatus_TXT and appended to log.txt instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Renci.SshNet;
using MySqlConnector;

namespace MibeRio
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Writes one opinionQuestions_TB row on the remote server. "insert" adds it with all
        /// thirteen columns, and "update" rewrites every column of the row whose id matches. Every
        /// value arrives as a string and is bound as one, so any conversion to the column types
        /// happens on the MySQL side. Any other quiry_type still opens the tunnel and the
        /// connection but runs no statement.
        /// </summary>
        private async Task OnlineOpinionQuestions(String quiry_type, String id, String question, String question_type, String answer1, String answer2, String answer3, String answer4, String addedQuestionDateTime, String addedQuestionByUserId, String deletedQuestionDateTime, String deletedQuestionByUserId, String appearSequence, String enableOnline)
        {

            // The settings are reread from the form on every call and stored in fields that the
            // other two methods also write, so an edit to the sync text boxes takes effect on the
            // next call of any of them.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // A port field is reassigned only when its box is non-empty; an empty box keeps
            // whatever an earlier call or initializer left there. Convert.ToInt32 throws on text
            // such as "22a" or "99999999999", and because this runs before the try block, that
            // exception goes to the caller.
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

            // Made visible here and hidden again at the two exits shown below: the no-internet
            // return and the end of the method.
            pictureBox2.Visible = true;
        
        
        // Allows up to five connectivity checks with a wait between them. Trace with no
        // connection: the check fails, attempt becomes 1 and the method waits, and the same
        // happens for 2, 3 and 4. On the fifth failure attempt is 5, so the log-and-return branch
        // runs without a fifth wait. That makes five checks and four waits.
        int maxRetries = 5;
            int attempt = 0;
            while (attempt < maxRetries)
            {
                // A success on any check leaves the loop at once and skips the remaining waits.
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
                    return; // Stop if no more retries
                }

                // Awaited rather than blocking, so the form stays responsive between checks.
                await Task.Delay(maxTimeOutDelay);
            }
            // The using disposes the SSH client on every exit from this block, including after the
            // catch below. That matters because the Stop and Disconnect calls further down are
            // skipped when an exception is thrown.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {




                    // The handler is attached before Connect because host key verification happens
                    // during the connect handshake; attached afterwards, it would not run for this
                    // connection.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.20", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Update connection string to connect through the SSH tunnel
                    var connStr = String.Format("Server=127.0.0.20;Port={0};Database={1};User Id={2};Password={3};SslMode=None ;Connect Timeout=120", localPort, dbName, dbUser, dbPassword);
                    // The connection string targets the same loopback address and localPort as the
                    // forward, so the MySQL traffic enters the tunnel. Connect Timeout=120 gives
                    // the open up to 120 seconds before it fails into the catch block.
                    using (var conn = new MySqlConnection(connStr))
                    {

                        // Open and ExecuteNonQuery run on thread-pool threads through Task.Run, so
                        // these blocking calls do not freeze the form while the remote server
                        // answers.
                        await Task.Run(() => conn.Open());

                        // quiry_type is compared exactly and case-sensitively, so "Insert" or
                        // "UPDATE" matches neither branch and nothing is written.
                        if (quiry_type == "insert")
                        {


                            // The values are bound through named @ parameters, so quotes or other
                            // SQL characters in the question or answer text are sent as data and
                            // are not spliced into the SQL.
                            string insertQuery1 = "INSERT INTO opinionQuestions_TB (id, question,question_type, answer1, answer2, answer3, answer4, addedQuestionDateTime, addedQuestionByUserId, deletedQuestionDateTime, deletedQuestionByUserId,appearSequence, enableOnline) VALUES (@id, @question,@question_type, @answer1, @answer2, @answer3, @answer4, @addedQuestionDateTime, @addedQuestionByUserId, @deletedQuestionDateTime, @deletedQuestionByUserId,@appearSequence, @enableOnline)";


                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {

                                // Add parameters to the query
                                cmd1.Parameters.AddWithValue("@id", id);

                                cmd1.Parameters.AddWithValue("@question", question);


                                cmd1.Parameters.AddWithValue("@question_type", question_type);

                                cmd1.Parameters.AddWithValue("@answer1", answer1);

                                cmd1.Parameters.AddWithValue("@answer2", answer2);

                                cmd1.Parameters.AddWithValue("@answer3", answer3);

                                cmd1.Parameters.AddWithValue("@answer4", answer4);

                                cmd1.Parameters.AddWithValue("@addedQuestionDateTime", addedQuestionDateTime);

                                cmd1.Parameters.AddWithValue("@addedQuestionByUserId", addedQuestionByUserId);

                                cmd1.Parameters.AddWithValue("@deletedQuestionDateTime", deletedQuestionDateTime);

                                cmd1.Parameters.AddWithValue("@deletedQuestionByUserId", deletedQuestionByUserId);

                                cmd1.Parameters.AddWithValue("@appearSequence", appearSequence);

                                cmd1.Parameters.AddWithValue("@enableOnline", enableOnline);



                                // The rows-affected count returned here is discarded; the only
                                // sign of success is that no exception was thrown.
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // This file only ever sets onlineQueryStatus to "yes" and never
                                // clears it, so after a failed call it still holds whatever value
                                // it had before.
                                onlineQueryStatus = "yes";

                            }









                        }


                        else if (quiry_type == "update")
                        {
                            // id appears in both SET and WHERE with the same value, so the key
                            // itself never changes. If no row has this id, the statement affects
                            // zero rows and still counts as success below.
                            string updateQuery = "UPDATE opinionQuestions_TB SET id = @id,question = @question,question_type = @question_type, answer1 = @answer1, answer2 = @answer2, answer3 = @answer3, answer4 = @answer4, addedQuestionDateTime = @addedQuestionDateTime, addedQuestionByUserId = @addedQuestionByUserId, deletedQuestionDateTime = @deletedQuestionDateTime, deletedQuestionByUserId = @deletedQuestionByUserId,appearSequence = @appearSequence, enableOnline = @enableOnline  WHERE id = @id";

                            using (var cmd1 = new MySqlCommand(updateQuery, conn))

                            {

                                // Parameters are matched by name, not by position, so binding @id
                                // last, after the SET values, still fills both of its uses.
                                cmd1.Parameters.AddWithValue("@question", question);
                                cmd1.Parameters.AddWithValue("@question_type", question_type);
                                cmd1.Parameters.AddWithValue("@answer1", answer1);
                                cmd1.Parameters.AddWithValue("@answer2", answer2);
                                cmd1.Parameters.AddWithValue("@answer3", answer3);
                                cmd1.Parameters.AddWithValue("@answer4", answer4);
                                cmd1.Parameters.AddWithValue("@addedQuestionDateTime", addedQuestionDateTime);
                                cmd1.Parameters.AddWithValue("@addedQuestionByUserId", addedQuestionByUserId);
                                cmd1.Parameters.AddWithValue("@deletedQuestionDateTime", deletedQuestionDateTime);
                                cmd1.Parameters.AddWithValue("@deletedQuestionByUserId", deletedQuestionByUserId);
                                cmd1.Parameters.AddWithValue("@appearSequence", appearSequence);
                                cmd1.Parameters.AddWithValue("@enableOnline", enableOnline);
                                cmd1.Parameters.AddWithValue("@id", id);


                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                onlineQueryStatus = "yes";



                            }

                        }
                        // Close is called explicitly, but the enclosing using also disposes the
                        // connection when an exception skips this line.
                        conn.Close();
                    }



                    // The forward is stopped and the session disconnected here only when nothing
                    // threw; otherwise the using around the client does the cleanup.
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {


                    // Failures from the SSH connect, the host key check, port forwarding, opening
                    // MySQL or running the statement all land here. After logging, the method
                    // finishes normally, so a caller can only tell failure from success through
                    // onlineQueryStatus.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    // log.txt is a relative path, so it resolves against the process's current
                    // working directory. The timestamp is DateTime.Now formatted in the current
                    // culture.
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");




                }



            }

            // Reached both after success and after a caught exception.
            pictureBox2.Visible = false;

        }




        /// <summary>
        /// Inserts one SoldBillDelivaryDetails_TB row through the same settings, retry and tunnel
        /// sequence as OnlineOpinionQuestions. Only "insert" is handled. Any other quiry_type,
        /// including "update", opens the tunnel and connection, runs no statement and leaves
        /// onlineQueryStatus unchanged.
        /// </summary>
        private async Task OnlineSoldBillDelivaryDetails(String quiry_type, String id, String SoldBill_ID, String delivaryAddress, String delivaryNote, String delivaryManId, String SoldBillDetailsDateTime)
        {

            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Same empty-box and parse-failure behaviour as in OnlineOpinionQuestions: a bad port
            // string throws to the caller before pictureBox2 is shown.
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


            // Same five-check, four-wait loop as above. Giving up here returns before any SSH
            // object is created.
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
                    return; // Stop if no more retries
                }

                await Task.Delay(maxTimeOutDelay);
            }
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {




                    // Attached before Connect for the same handshake reason as in
                    // OnlineOpinionQuestions.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.20", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Update connection string to connect through the SSH tunnel
                    var connStr = String.Format("Server=127.0.0.20;Port={0};Database={1};User Id={2};Password={3};SslMode=None ;Connect Timeout=120", localPort, dbName, dbUser, dbPassword);
                    using (var conn = new MySqlConnection(connStr))
                    {

                        await Task.Run(() => conn.Open());

                        // The only branch; there is no update path for delivery details.
                        if (quiry_type == "insert")
                        {





                            // SoldBill_ID ties this row to a sold bill. All six values, the
                            // datetime included, are bound as strings.
                            string insertQuery1 = "INSERT INTO SoldBillDelivaryDetails_TB (id, SoldBill_ID, delivaryAddress, delivaryNote, delivaryManId, SoldBillDetailsDateTime) VALUES (@id, @SoldBill_ID, @delivaryAddress, @delivaryNote, @delivaryManId, @SoldBillDetailsDateTime)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {

                                // Add parameters to the query
                                cmd1.Parameters.AddWithValue("@id", id);

                                cmd1.Parameters.AddWithValue("@SoldBill_ID", SoldBill_ID);

                                cmd1.Parameters.AddWithValue("@delivaryAddress", delivaryAddress);

                                cmd1.Parameters.AddWithValue("@delivaryNote", delivaryNote);

                                cmd1.Parameters.AddWithValue("@delivaryManId", delivaryManId);

                                cmd1.Parameters.AddWithValue("@SoldBillDetailsDateTime", SoldBillDetailsDateTime);

                                // Status is set only after the insert returns, so a row the server
                                // rejects, for example a duplicate id if the table enforces one,
                                // leaves it untouched.
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }









                        }


                        conn.Close();
                    }



                    // As in the method above, the forward and the session are shut down here only
                    // on the success path.
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {


                    // Uses the same message text as the other two methods, so the status box and
                    // the log lines do not say which of the three failed.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");




                }



            }

            // Hidden after both the success path and the catch.
            pictureBox2.Visible = false;

        }

        /// <summary>
        /// Inserts or updates one SoldBill_TB row of twenty-two columns keyed on SoldBill_ID. The
        /// settings refresh, connectivity retries and error handling match the other two methods;
        /// only the loopback address differs.
        /// </summary>
        private async Task OnlineSoldBill(String quiry_type, String SoldBill_ID, String SoldBill_Note, String SoldBillCustomerId, String SoldBillPayStatus, String SoldBillTotalDiscount, String SoldBillTotalAmount, String createdSoldBillDateTime, String createdSoldBillByUserId, String updatedSoldBillDateTime, String updatedSoldBillByUserId, String deletedSoldBillDateTime, String deletedSoldBillByUserId, String realCreatedSoldBillDateTime, String accountantSoldBillBoxId, String SoldBill_Type, String SoldBillCustomerName, String SoldBillCustomerPhone, String ResHallBillTableID, String ResBillAmountGetDateTime, String ResBillAmountGetByUserId, String ResDeliveryManId, String DailyCounter)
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

            // Shown before the connectivity checks, so it stays visible during the up-to-four
            // waits.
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
                    return; // Stop if no more retries
                }

                await Task.Delay(maxTimeOutDelay);
            }
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {




                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.21", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Update connection string to connect through the SSH tunnel
                    var connStr = String.Format("Server=127.0.0.21;Port={0};Database={1};User Id={2};Password={3};SslMode=None ;Connect Timeout=120", localPort, dbName, dbUser, dbPassword);
                    using (var conn = new MySqlConnection(connStr))
                    {

                        await Task.Run(() => conn.Open());

                        // Both branches list the same twenty-two columns. A new column has to be
                        // added to the SQL text and to the parameter list in each branch, because
                        // a placeholder with no matching parameter makes the command fail.
                        if (quiry_type == "insert")
                        {


                            // Columns and VALUES placeholders pair up by position, so both lists
                            // must keep the same order; the AddWithValue calls below may come in
                            // any order.
                            string insertQuery1 = "INSERT INTO SoldBill_TB (SoldBill_ID, SoldBill_Note, SoldBillCustomerId, SoldBillPayStatus, SoldBillTotalDiscount, SoldBillTotalAmount, createdSoldBillDateTime, createdSoldBillByUserId, updatedSoldBillDateTime, updatedSoldBillByUserId, deletedSoldBillDateTime, deletedSoldBillByUserId, realCreatedSoldBillDateTime, accountantSoldBillBoxId, SoldBill_Type, SoldBillCustomerName,SoldBillCustomerPhone, ResHallBillTableID, ResBillAmountGetDateTime, ResBillAmountGetByUserId, ResDeliveryManId, DailyCounter) VALUES (@SoldBill_ID, @SoldBill_Note, @SoldBillCustomerId, @SoldBillPayStatus, @SoldBillTotalDiscount, @SoldBillTotalAmount, @createdSoldBillDateTime, @createdSoldBillByUserId, @updatedSoldBillDateTime, @updatedSoldBillByUserId, @deletedSoldBillDateTime, @deletedSoldBillByUserId, @realCreatedSoldBillDateTime, @accountantSoldBillBoxId, @SoldBill_Type,@SoldBillCustomerName, @SoldBillCustomerPhone, @ResHallBillTableID, @ResBillAmountGetDateTime, @ResBillAmountGetByUserId, @ResDeliveryManId, @DailyCounter)";


                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {

                                // Add parameters to the query
                                cmd1.Parameters.AddWithValue("@SoldBill_ID", SoldBill_ID);

                                cmd1.Parameters.AddWithValue("@SoldBill_Note", SoldBill_Note);

                                cmd1.Parameters.AddWithValue("@SoldBillCustomerId", SoldBillCustomerId);

                                cmd1.Parameters.AddWithValue("@SoldBillPayStatus", SoldBillPayStatus);

                                cmd1.Parameters.AddWithValue("@SoldBillTotalDiscount", SoldBillTotalDiscount);

                                cmd1.Parameters.AddWithValue("@SoldBillTotalAmount", SoldBillTotalAmount);

                                cmd1.Parameters.AddWithValue("@createdSoldBillDateTime", createdSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@createdSoldBillByUserId", createdSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@updatedSoldBillDateTime", updatedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@updatedSoldBillByUserId", updatedSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@deletedSoldBillDateTime", deletedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@deletedSoldBillByUserId", deletedSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@realCreatedSoldBillDateTime", realCreatedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@accountantSoldBillBoxId", accountantSoldBillBoxId);
                                cmd1.Parameters.AddWithValue("@SoldBill_Type", SoldBill_Type);


                                cmd1.Parameters.AddWithValue("@SoldBillCustomerName", SoldBillCustomerName);
                                cmd1.Parameters.AddWithValue("@SoldBillCustomerPhone", SoldBillCustomerPhone);
                                cmd1.Parameters.AddWithValue("@ResHallBillTableID", ResHallBillTableID);
                                cmd1.Parameters.AddWithValue("@ResBillAmountGetDateTime", ResBillAmountGetDateTime);
                                cmd1.Parameters.AddWithValue("@ResBillAmountGetByUserId", ResBillAmountGetByUserId);
                                cmd1.Parameters.AddWithValue("@ResDeliveryManId", ResDeliveryManId);
                                cmd1.Parameters.AddWithValue("@DailyCounter", DailyCounter);

                                // DailyCounter and the Res* fields are written exactly as passed
                                // in; nothing here computes or checks them.
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";

                            }









                        }


                        else if (quiry_type == "update")
                        {

                            //SoldBill_ID is not update by it's the Queries kay
                            string updateQuery = "UPDATE SoldBill_TB SET SoldBill_Note = @SoldBill_Note, SoldBillCustomerId = @SoldBillCustomerId, SoldBillPayStatus = @SoldBillPayStatus, SoldBillTotalDiscount = @SoldBillTotalDiscount, SoldBillTotalAmount = @SoldBillTotalAmount, createdSoldBillDateTime = @createdSoldBillDateTime, createdSoldBillByUserId = @createdSoldBillByUserId, updatedSoldBillDateTime = @updatedSoldBillDateTime, updatedSoldBillByUserId = @updatedSoldBillByUserId, deletedSoldBillDateTime = @deletedSoldBillDateTime, deletedSoldBillByUserId = @deletedSoldBillByUserId, realCreatedSoldBillDateTime = @realCreatedSoldBillDateTime, accountantSoldBillBoxId = @accountantSoldBillBoxId, SoldBill_Type = @SoldBill_Type,SoldBillCustomerName = @SoldBillCustomerName, SoldBillCustomerPhone = @SoldBillCustomerPhone, ResHallBillTableID = @ResHallBillTableID, ResBillAmountGetDateTime = @ResBillAmountGetDateTime, ResBillAmountGetByUserId = @ResBillAmountGetByUserId, ResDeliveryManId = @ResDeliveryManId, DailyCounter = @DailyCounter WHERE SoldBill_ID = @SoldBill_ID";

                            // When no row has this SoldBill_ID, the update touches zero rows and
                            // is still treated as success, because the count from ExecuteNonQuery
                            // is not checked.
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))

                            {

                                cmd1.Parameters.AddWithValue("@SoldBill_Note", SoldBill_Note);

                                cmd1.Parameters.AddWithValue("@SoldBillCustomerId", SoldBillCustomerId);

                                cmd1.Parameters.AddWithValue("@SoldBillPayStatus", SoldBillPayStatus);

                                cmd1.Parameters.AddWithValue("@SoldBillTotalDiscount", SoldBillTotalDiscount);

                                cmd1.Parameters.AddWithValue("@SoldBillTotalAmount", SoldBillTotalAmount);

                                cmd1.Parameters.AddWithValue("@createdSoldBillDateTime", createdSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@createdSoldBillByUserId", createdSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@updatedSoldBillDateTime", updatedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@updatedSoldBillByUserId", updatedSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@deletedSoldBillDateTime", deletedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@deletedSoldBillByUserId", deletedSoldBillByUserId);

                                cmd1.Parameters.AddWithValue("@realCreatedSoldBillDateTime", realCreatedSoldBillDateTime);

                                cmd1.Parameters.AddWithValue("@accountantSoldBillBoxId", accountantSoldBillBoxId);
                                cmd1.Parameters.AddWithValue("@SoldBill_Type", SoldBill_Type);


                                cmd1.Parameters.AddWithValue("@SoldBillCustomerName", SoldBillCustomerName);
                                cmd1.Parameters.AddWithValue("@SoldBillCustomerPhone", SoldBillCustomerPhone);
                                cmd1.Parameters.AddWithValue("@ResHallBillTableID", ResHallBillTableID);
                                cmd1.Parameters.AddWithValue("@ResBillAmountGetDateTime", ResBillAmountGetDateTime);
                                cmd1.Parameters.AddWithValue("@ResBillAmountGetByUserId", ResBillAmountGetByUserId);
                                cmd1.Parameters.AddWithValue("@ResDeliveryManId", ResDeliveryManId);
                                cmd1.Parameters.AddWithValue("@DailyCounter", DailyCounter);

                                // Bound last but used only by the WHERE clause. Leaving this line
                                // out would make the command fail instead of matching rows.
                                cmd1.Parameters.AddWithValue("@SoldBill_ID", SoldBill_ID);


                                // Runs on the thread pool like the insert, and any server error
                                // raised here goes to the catch block below.
                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                onlineQueryStatus = "yes";



                            }

                        }
                        conn.Close();
                    }



                    // The forward is stopped and the session disconnected only when both the
                    // connection and the statement succeeded.
                    portForward.Stop();
                    client.Disconnect();

                }
                catch (Exception ex)
                {


                    // Same reporting as in the other two methods; a wrong quiry_type produces no
                    // message at all, since it raises no exception.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");




                }



            }

            // Hidden here on both the success and the caught-error paths. An exception thrown
            // before the try block, such as a bad port string, skips this line.
            pictureBox2.Visible = false;

        }








    }
}
