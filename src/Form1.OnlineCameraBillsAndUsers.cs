/*
 * Pushes one row of SoldBillCamera_TB or userLoginData_TB to the online MySQL database, as an
 * insert or an update chosen by quiry_type. Each method copies the sync settings from the form's
 * text boxes into the shared connection fields and checks for internet up to five times. It then
 * opens an SSH session, forwards a loopback port to remoteHost:remotePort and runs one
 * parameterized command through that tunnel. Success is reported only by setting the shared
 * onlineQueryStatus field to "yes". Errors are shown in the form and appended to log.txt, never
 * rethrown. pictureBox2 is visible from the start of each call until it returns.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

using MySqlConnector;

using Renci.SshNet;


namespace MibeRio
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// All 31 column values are sent as strings. SoldBillCamera_ID is the row key: it is the
        /// inserted ID, or the WHERE match of an update. A quiry_type other than "insert" or
        /// "update" still opens the tunnel and the connection, but runs no command and leaves
        /// onlineQueryStatus untouched.
        /// </summary>
        private async Task OnlineSoldBillCamera(string quiry_type, string SoldBillCamera_ID, string SoldBillCamera_Note, string SoldBillCameraCustomerId, string SoldBillCameraPayStatus, string SoldBillCameraTotalDiscount, string SoldBillCameraTotalAmount, string createdSoldBillCameraDateTime, string createdSoldBillCameraByUserId, string updatedSoldBillCameraDateTime, string updatedSoldBillCameraByUserId, string deletedSoldBillCameraDateTime, string deletedSoldBillCameraByUserId, string emptyingRamBy, string emptyingRamByDateTime, string deliveryPhotosBy, string deliveryPhotosDateTime, string deliveryVideoBy, string deliveryVideoDateTime, string editPhotosBy, string editPhotosDateTime, string editVideoBy, string editVideoDateTime, string completedPrintingBy, string completedPrintingDateTime, string creatAlbumBy, string creatAlbumByDateTime, string deliveryPrintedPhotosBy, string deliveryPrintedPhotosDateTime, string transportCost, string realCreatedSoldBillCameraDateTime, string accountantSoldBillCameraBoxId)
        {

            // The settings are read from the text boxes on every call, so edits in the form reach
            // the next push without any save step. These fields are shared with
            // OnlineUserLoginData.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;


            // An empty port box skips the assignment, so sshPort keeps whatever it already held.
            // localPort and remotePort below follow the same rule. Non-numeric text makes
            // Convert.ToInt32 throw here, before the try further down.
            if(syncSshPort_TXT.Text != "")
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

            // Shown before the internet check, so it stays visible through the retry delays. The
            // no-internet return and the normal end both hide it again.
            pictureBox2.Visible = true;

            // Trace with maxRetries 5: failed checks raise attempt to 1, 2, 3 and 4, each followed
            // by a wait of maxTimeOutDelay. The fifth failure sets attempt to 5, logs and returns
            // with no further wait, so the worst case is five checks and four delays. A successful
            // check breaks out at once.
            int maxRetries = 5;
            int attempt = 0;


            while (attempt < maxRetries)
            {
                if (IsInternetAvailable()) // Check internet availability
                {
                    break; // If internet is available, exit the loop
                }

                attempt++;


                if (attempt >= maxRetries)
                {

                    // The no-internet case writes to ErrorStatus_TXT, while connection failures
                    // below go to CurentStatus_TXT. Both also append a timestamped line to log.txt
                    // in the process's working directory.
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");

                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);

                    pictureBox2.Visible = false;
                    return; // Exit the method if the retries have reached the limit
                }

                // Delay before the next retry
                await Task.Delay(maxTimeOutDelay);
            }


            // The using disposes the client, ending the SSH session, on every path out of the
            // block. This includes the catch path, where the Stop and Disconnect calls below are
            // skipped.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Must be attached before Connect, because SSH.NET raises HostKeyReceived
                    // during the handshake. If the handler leaves the key untrusted, Connect
                    // throws and the catch below reports it.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect to the SSH server
                    client.Connect();

                    // Set up port forwarding
                    var portForward = new ForwardedPortLocal(
                        "127.0.0.22",
                        (uint)localPort, // Local port
                        remoteHost,
                        (uint)remotePort // Remote port
                    );
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Connect to MySQL
                    string connStr = $"Server=127.0.0.22;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None " + ";Connect Timeout=120";

                    // The connection string targets the forward's local end, so all MySQL traffic
                    // goes through the tunnel. Connect Timeout=120 gives the open up to 120
                    // seconds.
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        // Open and ExecuteNonQuery are blocking calls pushed to the thread pool so
                        // the form stays responsive. Each await resumes on the UI thread, which
                        // keeps the later control updates there.
                        await Task.Run(() => conn.Open());


                        // The comparison is exact and case-sensitive, so "Insert" or "UPDATE"
                        // matches neither branch.
                        if (quiry_type == "insert")
                        {

                            // Values travel as parameters, not spliced into the SQL, so quotes in
                            // a note reach the column as plain text. If the server rejects the
                            // row, for example on a duplicate key, the exception goes to the catch
                            // and onlineQueryStatus is not set.
                            string insertQuery1 = "INSERT INTO SoldBillCamera_TB (SoldBillCamera_ID, SoldBillCamera_Note, SoldBillCameraCustomerId, SoldBillCameraPayStatus, SoldBillCameraTotalDiscount, SoldBillCameraTotalAmount, createdSoldBillCameraDateTime, createdSoldBillCameraByUserId, updatedSoldBillCameraDateTime, updatedSoldBillCameraByUserId, deletedSoldBillCameraDateTime, deletedSoldBillCameraByUserId, emptyingRamBy, emptyingRamByDateTime, deliveryPhotosBy, deliveryPhotosDateTime, deliveryVideoBy, deliveryVideoDateTime, editPhotosBy, editPhotosDateTime, editVideoBy, editVideoDateTime, completedPrintingBy, completedPrintingDateTime, creatAlbumBy, creatAlbumByDateTime, deliveryPrintedPhotosBy, deliveryPrintedPhotosDateTime, transportCost, realCreatedSoldBillCameraDateTime, accountantSoldBillCameraBoxId) VALUES (@SoldBillCamera_ID, @SoldBillCamera_Note, @SoldBillCameraCustomerId, @SoldBillCameraPayStatus, @SoldBillCameraTotalDiscount, @SoldBillCameraTotalAmount, @createdSoldBillCameraDateTime, @createdSoldBillCameraByUserId, @updatedSoldBillCameraDateTime, @updatedSoldBillCameraByUserId, @deletedSoldBillCameraDateTime, @deletedSoldBillCameraByUserId, @emptyingRamBy, @emptyingRamByDateTime, @deliveryPhotosBy, @deliveryPhotosDateTime, @deliveryVideoBy, @deliveryVideoDateTime, @editPhotosBy, @editPhotosDateTime, @editVideoBy, @editVideoDateTime, @completedPrintingBy, @completedPrintingDateTime, @creatAlbumBy, @creatAlbumByDateTime, @deliveryPrintedPhotosBy, @deliveryPrintedPhotosDateTime, @transportCost, @realCreatedSoldBillCameraDateTime, @accountantSoldBillCameraBoxId)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {

                                cmd1.Parameters.AddWithValue("@SoldBillCamera_ID", SoldBillCamera_ID);
                                cmd1.Parameters.AddWithValue("@SoldBillCamera_Note", SoldBillCamera_Note);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraCustomerId", SoldBillCameraCustomerId);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraPayStatus", SoldBillCameraPayStatus);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraTotalDiscount", SoldBillCameraTotalDiscount);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraTotalAmount", SoldBillCameraTotalAmount);

                                cmd1.Parameters.AddWithValue("@createdSoldBillCameraDateTime", createdSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@createdSoldBillCameraByUserId", createdSoldBillCameraByUserId);
                                cmd1.Parameters.AddWithValue("@updatedSoldBillCameraDateTime", updatedSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@updatedSoldBillCameraByUserId", updatedSoldBillCameraByUserId);
                                cmd1.Parameters.AddWithValue("@deletedSoldBillCameraDateTime", deletedSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@deletedSoldBillCameraByUserId", deletedSoldBillCameraByUserId);

                                cmd1.Parameters.AddWithValue("@emptyingRamBy", emptyingRamBy);
                                cmd1.Parameters.AddWithValue("@emptyingRamByDateTime", emptyingRamByDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryPhotosBy", deliveryPhotosBy);
                                cmd1.Parameters.AddWithValue("@deliveryPhotosDateTime", deliveryPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryVideoBy", deliveryVideoBy);
                                cmd1.Parameters.AddWithValue("@deliveryVideoDateTime", deliveryVideoDateTime);

                                cmd1.Parameters.AddWithValue("@editPhotosBy", editPhotosBy);
                                cmd1.Parameters.AddWithValue("@editPhotosDateTime", editPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@editVideoBy", editVideoBy);
                                cmd1.Parameters.AddWithValue("@editVideoDateTime", editVideoDateTime);
                                cmd1.Parameters.AddWithValue("@completedPrintingBy", completedPrintingBy);
                                cmd1.Parameters.AddWithValue("@completedPrintingDateTime", completedPrintingDateTime);

                                cmd1.Parameters.AddWithValue("@creatAlbumBy", creatAlbumBy);
                                cmd1.Parameters.AddWithValue("@creatAlbumByDateTime", creatAlbumByDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryPrintedPhotosBy", deliveryPrintedPhotosBy);
                                cmd1.Parameters.AddWithValue("@deliveryPrintedPhotosDateTime", deliveryPrintedPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@transportCost", transportCost);
                                cmd1.Parameters.AddWithValue("@realCreatedSoldBillCameraDateTime", realCreatedSoldBillCameraDateTime);

                                cmd1.Parameters.AddWithValue("@accountantSoldBillCameraBoxId", accountantSoldBillCameraBoxId);

                                
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // Reached only when the command returned without throwing. The
                                // method never sets any other value, so a "yes" left from an
                                // earlier call stays unless a caller resets it.
                                onlineQueryStatus = "yes";


                            }

                        }
                        else if (quiry_type == "update")
                        {
                            // Every column except the key is overwritten, the created and deleted
                            // fields included, so the online row becomes a copy of the given
                            // values. An ID matching no online row updates zero rows without
                            // error, and onlineQueryStatus is still set to "yes".
                            string updateQuery = "UPDATE SoldBillCamera_TB SET SoldBillCamera_Note = @SoldBillCamera_Note, SoldBillCameraCustomerId = @SoldBillCameraCustomerId, SoldBillCameraPayStatus = @SoldBillCameraPayStatus, SoldBillCameraTotalDiscount = @SoldBillCameraTotalDiscount, SoldBillCameraTotalAmount = @SoldBillCameraTotalAmount, createdSoldBillCameraDateTime = @createdSoldBillCameraDateTime, createdSoldBillCameraByUserId = @createdSoldBillCameraByUserId, updatedSoldBillCameraDateTime = @updatedSoldBillCameraDateTime, updatedSoldBillCameraByUserId = @updatedSoldBillCameraByUserId, deletedSoldBillCameraDateTime = @deletedSoldBillCameraDateTime, deletedSoldBillCameraByUserId = @deletedSoldBillCameraByUserId, emptyingRamBy = @emptyingRamBy, emptyingRamByDateTime = @emptyingRamByDateTime, deliveryPhotosBy = @deliveryPhotosBy, deliveryPhotosDateTime = @deliveryPhotosDateTime, deliveryVideoBy = @deliveryVideoBy, deliveryVideoDateTime = @deliveryVideoDateTime, editPhotosBy = @editPhotosBy, editPhotosDateTime = @editPhotosDateTime, editVideoBy = @editVideoBy, editVideoDateTime = @editVideoDateTime, completedPrintingBy = @completedPrintingBy, completedPrintingDateTime = @completedPrintingDateTime, creatAlbumBy = @creatAlbumBy, creatAlbumByDateTime = @creatAlbumByDateTime, deliveryPrintedPhotosBy = @deliveryPrintedPhotosBy, deliveryPrintedPhotosDateTime = @deliveryPrintedPhotosDateTime, transportCost = @transportCost, realCreatedSoldBillCameraDateTime = @realCreatedSoldBillCameraDateTime, accountantSoldBillCameraBoxId = @accountantSoldBillCameraBoxId WHERE SoldBillCamera_ID = @SoldBillCamera_ID";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@SoldBillCamera_Note", SoldBillCamera_Note);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraCustomerId", SoldBillCameraCustomerId);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraPayStatus", SoldBillCameraPayStatus);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraTotalDiscount", SoldBillCameraTotalDiscount);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraTotalAmount", SoldBillCameraTotalAmount);

                                cmd1.Parameters.AddWithValue("@createdSoldBillCameraDateTime", createdSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@createdSoldBillCameraByUserId", createdSoldBillCameraByUserId);
                                cmd1.Parameters.AddWithValue("@updatedSoldBillCameraDateTime", updatedSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@updatedSoldBillCameraByUserId", updatedSoldBillCameraByUserId);
                                cmd1.Parameters.AddWithValue("@deletedSoldBillCameraDateTime", deletedSoldBillCameraDateTime);
                                cmd1.Parameters.AddWithValue("@deletedSoldBillCameraByUserId", deletedSoldBillCameraByUserId);

                                cmd1.Parameters.AddWithValue("@emptyingRamBy", emptyingRamBy);
                                cmd1.Parameters.AddWithValue("@emptyingRamByDateTime", emptyingRamByDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryPhotosBy", deliveryPhotosBy);
                                cmd1.Parameters.AddWithValue("@deliveryPhotosDateTime", deliveryPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryVideoBy", deliveryVideoBy);
                                cmd1.Parameters.AddWithValue("@deliveryVideoDateTime", deliveryVideoDateTime);

                                cmd1.Parameters.AddWithValue("@editPhotosBy", editPhotosBy);
                                cmd1.Parameters.AddWithValue("@editPhotosDateTime", editPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@editVideoBy", editVideoBy);
                                cmd1.Parameters.AddWithValue("@editVideoDateTime", editVideoDateTime);
                                cmd1.Parameters.AddWithValue("@completedPrintingBy", completedPrintingBy);
                                cmd1.Parameters.AddWithValue("@completedPrintingDateTime", completedPrintingDateTime);

                                cmd1.Parameters.AddWithValue("@creatAlbumBy", creatAlbumBy);
                                cmd1.Parameters.AddWithValue("@creatAlbumByDateTime", creatAlbumByDateTime);
                                cmd1.Parameters.AddWithValue("@deliveryPrintedPhotosBy", deliveryPrintedPhotosBy);
                                cmd1.Parameters.AddWithValue("@deliveryPrintedPhotosDateTime", deliveryPrintedPhotosDateTime);
                                cmd1.Parameters.AddWithValue("@transportCost", transportCost);
                                cmd1.Parameters.AddWithValue("@realCreatedSoldBillCameraDateTime", realCreatedSoldBillCameraDateTime);

                                cmd1.Parameters.AddWithValue("@accountantSoldBillCameraBoxId", accountantSoldBillCameraBoxId);


                                // Adding the WHERE parameter last works because MySqlConnector
                                // matches parameters by name, not by position.
                                cmd1.Parameters.AddWithValue("@SoldBillCamera_ID", SoldBillCamera_ID);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }

                        }

                        // Closes the database connection while the tunnel it runs through is still
                        // open. On an exception, the using disposes it instead.
                        conn.Close();
                    }

                    // Tears the tunnel down in the reverse order of setup.
                    portForward.Stop();
                    client.Disconnect();




                }
                catch (Exception ex)
                {

                    // Any failure from the SSH connect, the host-key check, the forward, the MySQL
                    // open or the command lands here. The message is shown and logged but not
                    // rethrown, so the awaiting caller sees a completed Task and only
                    // onlineQueryStatus tells the outcome.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");

                }

            }



            // Reached after both a success and a caught error.
            pictureBox2.Visible = false;





        }

        /// <summary>
        /// Same flow as OnlineSoldBillCamera, applied to userLoginData_TB. userId is the row key,
        /// and nine columns are sent as strings.
        /// </summary>
        private async Task OnlineUserLoginData(string quiry_type, string userId, string userFullName, string userLogInName, string userLogInPass, string userPermissionGroup, string camMan, string salary, string isActive, string captainMan)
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


            // Same five-check loop. A failure here returns before any SSH work and leaves
            // onlineQueryStatus untouched.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable()) // Check internet availability
                {
                    break; // If internet is available, exit the loop
                }

                attempt++;


                if (attempt >= maxRetries)
                {

                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");

                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);

                    pictureBox2.Visible = false;
                    return; // Exit the method if the retries have reached the limit
                }

                // Delay before the next retry
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Attached before Connect for the same handshake reason as in
                    // OnlineSoldBillCamera.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect to the SSH server
                    client.Connect();

                    // Set up port forwarding
                    var portForward = new ForwardedPortLocal(
                        "127.0.0.23",
                        (uint)localPort, // Local port
                        remoteHost,
                        (uint)remotePort // Remote port
                    );
                    client.AddForwardedPort(portForward);
                    portForward.Start();



                    // Connect to MySQL
                    string connStr = $"Server=127.0.0.23;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None " + ";Connect Timeout=120";

                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());


                        if (quiry_type == "insert")
                        {

                            // A userId that already exists online is rejected only if the table
                            // enforces it as a key. In that case the catch logs the error and
                            // onlineQueryStatus stays as it was.
                            string insertQuery1 = "INSERT INTO userLoginData_TB (userId, userFullName, userLogInName, userLogInPass, userPermissionGroup, camMan, salary, isActive, captainMan) " + "VALUES (@userId, @userFullName, @userLogInName, @userLogInPass, @userPermissionGroup, @camMan, @salary, @isActive, @captainMan)";
                            using (MySqlCommand cmd1 = new MySqlCommand(insertQuery1, conn))
                            {

                                cmd1.Parameters.AddWithValue("@userId", userId);
                                cmd1.Parameters.AddWithValue("@userFullName", userFullName);
                                cmd1.Parameters.AddWithValue("@userLogInName", userLogInName);
                                cmd1.Parameters.AddWithValue("@userLogInPass", userLogInPass);
                                cmd1.Parameters.AddWithValue("@userPermissionGroup", userPermissionGroup);
                                cmd1.Parameters.AddWithValue("@camMan", camMan);
                                cmd1.Parameters.AddWithValue("@salary", salary);
                                cmd1.Parameters.AddWithValue("@isActive", isActive);
                                cmd1.Parameters.AddWithValue("@captainMan", captainMan);


                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";


                            }

                        }
                        else if (quiry_type == "update")
                        {
                            // userId appears only in the WHERE clause, so the key itself is never
                            // changed. A userId missing online updates nothing and still sets
                            // onlineQueryStatus to "yes".
                            string updateQuery = "UPDATE userLoginData_TB SET userFullName = @userFullName, userLogInName = @userLogInName, userLogInPass = @userLogInPass, userPermissionGroup = @userPermissionGroup, camMan = @camMan, salary = @salary, isActive = @isActive, captainMan = @captainMan WHERE userId = @userId";
                            using (MySqlCommand cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                // Add parameters
                                cmd1.Parameters.AddWithValue("@userFullName", userFullName);
                                cmd1.Parameters.AddWithValue("@userLogInName", userLogInName);
                                cmd1.Parameters.AddWithValue("@userLogInPass", userLogInPass);
                                cmd1.Parameters.AddWithValue("@userPermissionGroup", userPermissionGroup);
                                cmd1.Parameters.AddWithValue("@camMan", camMan);
                                cmd1.Parameters.AddWithValue("@salary", salary);
                                cmd1.Parameters.AddWithValue("@isActive", isActive);
                                cmd1.Parameters.AddWithValue("@captainMan", captainMan);



                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@userId", userId);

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

                    // Shown and logged but not rethrown, as in the first method.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");



                }

            }



            // Hidden on both the success and the caught-error paths.
            pictureBox2.Visible = false;

        }

    }
}
