/*
 * Uploads product and sales rows to a remote MySQL database through an SSH local port forward, and
 * handles three buttons on the settings page. Each of the four upload methods follows the same
 * path. It copies the sync settings text boxes into shared connection fields and shows
 * pictureBox2. It polls IsInternetAvailable up to five times, then opens an SSH session, forwards
 * a loopback port to the database host, and runs one parameterized statement before stopping the
 * forward and disconnecting. Success is reported only by setting onlineQueryStatus to "yes".
 * Errors go to log.txt and the status text boxes and are not rethrown.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Data.SqlClient;
using MibeRio.Properties;


using System.IO;

using Renci.SshNet;
using MySqlConnector;

namespace MibeRio
{
    public partial class Form1 : Form
    {
        
  
        //-------------------DB Oprators-------------------------------------------
 
 
        // OnlineProducts
        private async Task OnlineProducts(string quiry_type, string productId, string productBarCode, string productName, string productNameEn, string productGroupId, string productPrice1, string productPrice2, string productPrice3, string productQun, string productNote,
            string addedProductDateTime, string addedProductByUserId, string deletedProductDateTime, string deletedProductByUserId, string productIsService, string productIsRun, string lastCost, string manufacturingCost, string alternativeBarcode, string productDescription,
            string productDescriptionEn, string appearSequence, string preparationPrinter, string enableEcommerce)
        {

            // The SSH and database settings are read from the sync page on every call, so edits
            // there take effect on the next upload. These fields are shared with the other upload
            // methods, and each call overwrites them.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // An empty port box keeps whatever sshPort already holds. Text that is not a number
            // makes Convert.ToInt32 throw a FormatException. That happens before the try block, so
            // it reaches the caller.
            if (syncSshPort_TXT.Text != "")
            {
                // Accepts any Int32 text, for example "22" gives 22. The range is not checked
                // here.
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }
            // localdbHost is set for the shared state. The tunnel below binds its own fixed
            // loopback address rather than this value.
            localdbHost = syncLocaldbHost_TXT.Text;
            if (syncLocalPort_TXT.Text != "")
            {
                // localPort is the port the forward listens on and the port the MySQL connection
                // string targets, so both must agree. Both read this one field.
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }
            remoteHost = syncRemoteHost_TXT.Text;
            if (syncRemotePort_TXT.Text != "")
            {
                // remotePort is the database port as seen from the SSH server, not from this
                // machine.
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }
            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            // pictureBox2 acts as a busy indicator. It is hidden again on both the no-internet
            // return and the normal end of the method.
            pictureBox2.Visible = true;


            // Try to connect
            int maxRetries = 5;
            // With maxRetries = 5, the loop checks connectivity at most five times with four waits
            // between checks. If every check fails, attempt goes 1, 2, 3, 4, 5 and the method
            // returns at the fifth failure without a final delay.
            int attempt = 0;
            while (attempt < maxRetries)
            {

                // A successful check on any pass leaves the loop at once. For example, success on
                // the third check comes after two delays.
                if (IsInternetAvailable())
                {
                    // Continue with the rest of the code
                    break; // Exit the loop if connection is successful
                }
                // The counter is advanced before the limit test, so the test below fires on the
                // same pass as the fifth failed check.
                attempt++;

                if (attempt >= maxRetries)
                {
                    // Gives up silently apart from the log file and the error box.
                    // onlineQueryStatus is left unchanged, so a caller testing it sees no new
                    // "yes".
                    File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
             
                    // The error box is appended to rather than replaced, so repeated failures
                    // accumulate as a history with timestamps.
                    this.ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);

                    pictureBox2.Visible = false;
                    // Returning here skips the SSH and database work entirely, so the row is not
                    // uploaded on this call.
                    return;

                }


                // Task.Delay yields the UI thread while waiting, so the form stays responsive
                // between checks. maxTimeOutDelay is a field shared by all four methods and is
                // taken as milliseconds.
                await Task.Delay(maxTimeOutDelay);
            }

            // The using block disposes the SSH client even when the try below catches an
            // exception, so cleanup still happens when Stop and Disconnect are skipped.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The handler must be attached before Connect because the host key event fires
                    // during the connection handshake. CheckSshHostKey decides whether the
                    // handshake may continue.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect runs on the calling thread, unlike the database Open and Execute
                    // calls below, which are moved to the thread pool.
                    client.Connect();
                    // Create the port forward object
                    var portForward = new ForwardedPortLocal("127.0.0.35", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // Start the connection
                    portForward.Start();

                    // MySQL DB (now through SSH tunnel)
                    string connectionString = $"Server=127.0.0.35;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        // The open is moved to the thread pool so the UI thread is not blocked.
                        // The await resumes on the UI thread, which keeps the later control
                        // updates valid.
                        await Task.Run(() => conn.Open());

                        // Only "insert" and "update" do anything. Any other value, including null,
                        // runs no command, leaves onlineQueryStatus unchanged and still closes
                        // everything normally.
                        if (quiry_type == "insert")
                        {
                            // The insert lists all 24 columns including productId, so the remote
                            // row uses the same id as the caller passes in. A productId that
                            // already exists there fails if the column is a key, and the failure
                            // lands in the catch below.
                            string insertQuery = "INSERT INTO products_TB (productId, productBarCode, productName,productNameEn, productGroupId, productPrice1, productPrice2, productPrice3, productQun, productNote, addedProductDateTime, addedProductByUserId, deletedProductDateTime, deletedProductByUserId, productIsService, productIsRun, lastCost, manufacturingCost, alternativeBarcode, productDescription,productDescriptionEn, appearSequence, preparationPrinter, enableEcommerce) VALUES (@productId, @productBarCode, @productName,@productNameEn, @productGroupId, @productPrice1, @productPrice2, @productPrice3, @productQun, @productNote, @addedProductDateTime, @addedProductByUserId, @deletedProductDateTime,@deletedProductByUserId, @productIsService, @productIsRun, @lastCost, @manufacturingCost, @alternativeBarcode, @productDescription,@productDescriptionEn, @appearSequence, @preparationPrinter, @enableEcommerce)";
                            using (MySqlCommand cmd = new MySqlCommand(insertQuery, conn))
                            {
                                // Every value is bound as a string via AddWithValue, so conversion
                                // to each column's type is left to the MySQL server. Named
                                // parameters make the order of these Add calls irrelevant to the
                                // SQL.
                                cmd.Parameters.AddWithValue("@productId", productId);
                                cmd.Parameters.AddWithValue("@productBarCode", productBarCode);
                                cmd.Parameters.AddWithValue("@productName", productName);
                                cmd.Parameters.AddWithValue("@productNameEn", productNameEn);
                                cmd.Parameters.AddWithValue("@productGroupId", productGroupId);
                                cmd.Parameters.AddWithValue("@productPrice1", productPrice1);
                                cmd.Parameters.AddWithValue("@productPrice2", productPrice2);
                                cmd.Parameters.AddWithValue("@productPrice3", productPrice3);
                                cmd.Parameters.AddWithValue("@productQun", productQun);
                                cmd.Parameters.AddWithValue("@productNote", productNote);
                                cmd.Parameters.AddWithValue("@addedProductDateTime", addedProductDateTime);
                                cmd.Parameters.AddWithValue("@addedProductByUserId", addedProductByUserId);
                                cmd.Parameters.AddWithValue("@deletedProductDateTime", deletedProductDateTime);
                                cmd.Parameters.AddWithValue("@deletedProductByUserId", deletedProductByUserId);
                                cmd.Parameters.AddWithValue("@productIsService", productIsService);
                                cmd.Parameters.AddWithValue("@productIsRun", productIsRun);
                                cmd.Parameters.AddWithValue("@lastCost", lastCost);
                                cmd.Parameters.AddWithValue("@manufacturingCost", manufacturingCost);
                                cmd.Parameters.AddWithValue("@alternativeBarcode", alternativeBarcode);
                                cmd.Parameters.AddWithValue("@productDescription", productDescription);
                                cmd.Parameters.AddWithValue("@productDescriptionEn", productDescriptionEn);
                                cmd.Parameters.AddWithValue("@appearSequence", appearSequence);
                                cmd.Parameters.AddWithValue("@preparationPrinter", preparationPrinter);
                                cmd.Parameters.AddWithValue("@enableEcommerce", enableEcommerce);


                                // The affected row count is ignored. The status is set to "yes"
                                // once the statement runs without throwing.
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                // onlineQueryStatus is only ever set to "yes" in this file.
                                // Resetting it before a call is up to the caller if it wants to
                                // detect the outcome of that call.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // The update rewrites every column except productId, which is used
                            // only in the WHERE clause to pick the row. If no row has that id,
                            // zero rows change and no error is raised.
                            string updateQuery = "UPDATE products_TB SET productBarCode = @productBarCode, productName = @productName, productNameEn = @productNameEn, productGroupId = @productGroupId, productPrice1 = @productPrice1, productPrice2 = @productPrice2, productPrice3 = @productPrice3, productQun = @productQun," +
                                "productNote = @productNote, addedProductDateTime = @addedProductDateTime, addedProductByUserId = @addedProductByUserId, deletedProductDateTime = @deletedProductDateTime, deletedProductByUserId = @deletedProductByUserId, productIsService = @productIsService, productIsRun = @productIsRun, lastCost = @lastCost, manufacturingCost = @manufacturingCost, alternativeBarcode = @alternativeBarcode, productDescription = @productDescription, productDescriptionEn = @productDescriptionEn, appearSequence = @appearSequence , preparationPrinter = @preparationPrinter , enableEcommerce = @enableEcommerce WHERE productId = @productId";
                            using (MySqlCommand cmd = new MySqlCommand(updateQuery, conn))
                            {
                                // The parameter list is the same as the insert except that
                                // productId is bound last. That order does not matter because the
                                // parameters are matched by name.
                                cmd.Parameters.AddWithValue("@productBarCode", productBarCode);
                                cmd.Parameters.AddWithValue("@productName", productName);
                                cmd.Parameters.AddWithValue("@productNameEn", productNameEn);
                                cmd.Parameters.AddWithValue("@productGroupId", productGroupId);
                                cmd.Parameters.AddWithValue("@productPrice1", productPrice1);
                                cmd.Parameters.AddWithValue("@productPrice2", productPrice2);
                                cmd.Parameters.AddWithValue("@productPrice3", productPrice3);
                                cmd.Parameters.AddWithValue("@productQun", productQun);
                                cmd.Parameters.AddWithValue("@productNote", productNote);
                                cmd.Parameters.AddWithValue("@addedProductDateTime", addedProductDateTime);
                                cmd.Parameters.AddWithValue("@addedProductByUserId", addedProductByUserId);
                                cmd.Parameters.AddWithValue("@deletedProductDateTime", deletedProductDateTime);
                                cmd.Parameters.AddWithValue("@deletedProductByUserId", deletedProductByUserId);
                                cmd.Parameters.AddWithValue("@productIsService", productIsService);
                                cmd.Parameters.AddWithValue("@productIsRun", productIsRun);
                                cmd.Parameters.AddWithValue("@lastCost", lastCost);
                                cmd.Parameters.AddWithValue("@manufacturingCost", manufacturingCost);
                                cmd.Parameters.AddWithValue("@alternativeBarcode", alternativeBarcode);
                                cmd.Parameters.AddWithValue("@productDescription", productDescription);
                                cmd.Parameters.AddWithValue("@productDescriptionEn", productDescriptionEn);
                                cmd.Parameters.AddWithValue("@appearSequence", appearSequence);
                                cmd.Parameters.AddWithValue("@preparationPrinter", preparationPrinter);
                                cmd.Parameters.AddWithValue("@enableEcommerce", enableEcommerce);
                                // This value feeds only the WHERE clause, so a wrong id updates
                                // nothing rather than a different row.
                                cmd.Parameters.AddWithValue("@productId", productId);
                                // As with the insert, success means no exception. An update that
                                // matched no row still sets the status to "yes" below.
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }

                        // Closing the connection explicitly ends the MySQL session before the
                        // tunnel it travels through is stopped below. The using block would also
                        // dispose it.
                        conn.Close();
                    }
                    // تأكد من أن المنفذ مغلق قبل فصل الاتصال 
                    portForward.Stop();

                    // Disconnect is reached only when every step succeeded. On an exception, the
                    // using disposal of the client is the only teardown of the session and the
                    // forward.
                    client.Disconnect();


                }
                catch (Exception ex)
                {
                    // The status box is overwritten, unlike the error box above, so it shows only
                    // the latest failure. Any exception from SSH, the forward or MySQL ends up
                    // here, and onlineQueryStatus is not set.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    // log.txt is a relative path, so it resolves against the process's current
                    // directory. File.AppendAllText creates the file if it does not exist.
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Reached after a success or a caught exception, so the busy indicator is hidden in
            // both cases.
            pictureBox2.Visible = false;
        }


        // Online Sold Bill Log
        private async Task OnlineSoldBillLog(string quiry_type, string logID, string SoldBill_ID
            , string SoldBill_Note, string SoldBillCustomerId, string SoldBillPayStatus, string SoldBillTotalDiscount
            , string SoldBillTotalAmount, string createdSoldBillDateTime, string updatedSoldBillDateTime
            , string updatedSoldBillByUserId, string accountantSoldBillBoxId, string SoldBillCustomerName, string SoldBillCustomerPhone, string ResHallBillTableID, string ResBillAmountGetDateTime, string ResBillAmountGetByUserId, string ResDeliveryManId, string DailyCounter)
        {
            // Same settings refresh as the product upload. These shared fields may be changed
            // under a call already running if another upload starts, because the values are
            // re-read from the form.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Empty port text keeps the previous value, and non-numeric text throws before the try
            // block, as in the other upload methods.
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

            // The busy indicator is the same control for all four uploads. If two run together,
            // the first to finish hides it while the other is still working.
            pictureBox2.Visible = true;


            // Try to connect
            int maxRetries = 5;
            // Same bounded connectivity check: five checks at most, four waits of maxTimeOutDelay
            // between them.
            int attempt = 0;
            while (attempt < maxRetries)
            {

                if (IsInternetAvailable())
                {
                    // Continue with the rest of the code
                    break; // Exit the loop if connection is successful
                }
                attempt++;

                // The limit is hit on the fifth failed check. The method then logs, hides the
                // indicator and returns without uploading.
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
                 
                    this.ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);


                    pictureBox2.Visible = false;
                    return;
                }



                // Waits only between failed checks, never before the first one.
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The host key handler is attached before Connect, because the key check
                    // happens during the handshake.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    // Create the port forward object
                    var portForward = new ForwardedPortLocal("127.0.0.34", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // Start the connection
                    portForward.Start();

                    // MySQL DB (now through SSH tunnel)
                    string connectionString = $"Server=127.0.0.34;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        // The blocking open runs on the thread pool, and the continuation returns
                        // to the UI thread.
                        await Task.Run(() => conn.Open());

                        // Only inserts are handled for bill log rows. Any other query type opens
                        // and closes the tunnel without writing anything.
                        if (quiry_type == "insert")
                        {
                            // All 18 columns, including logID, come from the caller, so the remote
                            // row keeps the local ids and counters. A duplicate logID surfaces as
                            // an exception caught below if that column is a key.
                            string insertQuery = "INSERT INTO SoldBillLog_TB (logID, SoldBill_ID, SoldBill_Note, SoldBillCustomerId, SoldBillPayStatus, SoldBillTotalDiscount, SoldBillTotalAmount, createdSoldBillDateTime, updatedSoldBillDateTime, updatedSoldBillByUserId, accountantSoldBillBoxId,SoldBillCustomerName , SoldBillCustomerPhone, ResHallBillTableID, ResBillAmountGetDateTime, ResBillAmountGetByUserId, ResDeliveryManId,DailyCounter) VALUES (@logID, @SoldBill_ID, @SoldBill_Note, @SoldBillCustomerId, @SoldBillPayStatus, @SoldBillTotalDiscount, @SoldBillTotalAmount, @createdSoldBillDateTime, @updatedSoldBillDateTime, @updatedSoldBillByUserId, @accountantSoldBillBoxId,@SoldBillCustomerName, @SoldBillCustomerPhone, @ResHallBillTableID, @ResBillAmountGetDateTime, @ResBillAmountGetByUserId, @ResDeliveryManId, @DailyCounter)";
                            using (MySqlCommand cmd = new MySqlCommand(insertQuery, conn))
                            {
                                // Values are bound as strings by name, so the order here need not
                                // match the column order in the SQL.
                                cmd.Parameters.AddWithValue("@logID", logID);
                                cmd.Parameters.AddWithValue("@SoldBill_ID", SoldBill_ID);
                                cmd.Parameters.AddWithValue("@SoldBill_Note", SoldBill_Note);
                                cmd.Parameters.AddWithValue("@SoldBillCustomerId", SoldBillCustomerId);
                                cmd.Parameters.AddWithValue("@SoldBillPayStatus", SoldBillPayStatus);
                                cmd.Parameters.AddWithValue("@SoldBillTotalDiscount", SoldBillTotalDiscount);
                                cmd.Parameters.AddWithValue("@SoldBillTotalAmount", SoldBillTotalAmount);
                                cmd.Parameters.AddWithValue("@createdSoldBillDateTime", createdSoldBillDateTime);
                                cmd.Parameters.AddWithValue("@updatedSoldBillDateTime", updatedSoldBillDateTime);
                                cmd.Parameters.AddWithValue("@updatedSoldBillByUserId", updatedSoldBillByUserId);
                                cmd.Parameters.AddWithValue("@accountantSoldBillBoxId", accountantSoldBillBoxId);
                                cmd.Parameters.AddWithValue("@SoldBillCustomerName", SoldBillCustomerName);
                                cmd.Parameters.AddWithValue("@SoldBillCustomerPhone", SoldBillCustomerPhone);
                                cmd.Parameters.AddWithValue("@ResHallBillTableID", ResHallBillTableID);
                                cmd.Parameters.AddWithValue("@ResBillAmountGetDateTime", ResBillAmountGetDateTime);
                                cmd.Parameters.AddWithValue("@ResBillAmountGetByUserId", ResBillAmountGetByUserId);
                                cmd.Parameters.AddWithValue("@ResDeliveryManId", ResDeliveryManId);
                                cmd.Parameters.AddWithValue("@DailyCounter", DailyCounter);
                                // Success is inferred from the absence of an exception. The
                                // affected row count is not checked.
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }

                        // The MySQL session ends before the forward is stopped, so the connection
                        // is not cut mid-protocol by tearing down the tunnel first.
                        conn.Close();
                    }

                    // تأكد من أن المنفذ مغلق قبل فصل الاتصال 
                    portForward.Stop();

                    // Skipped on any exception, in which case disposal by the using block closes
                    // the SSH session.
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // The latest error replaces the status text, and the same message is appended
                    // to log.txt with a timestamp.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Runs after success or after a caught error, but not after the early no-internet
            // return, which hides the indicator itself.
            pictureBox2.Visible = false;
        }


        // Online Sold Bill Details
        private async Task OnlineSoldBillDetails(string quiry_type, string SoldBillDetailsRowID, string SoldBillID, string SoldBillDetailsProductID, string SoldBillDetailsProductThatQuantity, string SoldBillDetailsProductThatPrice, string SoldBillDetailsDateTime, string SoldBillDetailsProductsCost, string SoldBillNoteId)
        {
            // Same refresh of the shared connection fields from the sync settings boxes.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Port boxes left blank fall back to the value already in the field, so a port entered
            // once keeps being used after the box is cleared.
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

            // The busy indicator is shown before the connectivity check, so it is visible during
            // the retry delays too.
            pictureBox2.Visible = true;


            // Try to connect
            int maxRetries = 5;
            // Five connectivity checks at most, with four delays between them when all fail.
            int attempt = 0;
            while (attempt < maxRetries)
            {

                if (IsInternetAvailable())
                {
                    // Continue with the rest of the code
                    break; // Exit the loop if connection is successful
                }
                attempt++;

                // After the fifth failed check, this method reports, hides the indicator and
                // returns without uploading.
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");

                    this.ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);

                    pictureBox2.Visible = false;
                    return;

                }


                // The pause lets the UI keep processing messages while waiting for connectivity.
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Attached before Connect, so the host key is vetted during the handshake.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    // Create the port forward object
                    var portForward = new ForwardedPortLocal("127.0.0.33", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // Start the connection
                    portForward.Start();

                    // MySQL DB (now through SSH tunnel)
                    string connectionString = $"Server=127.0.0.33;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        // Offloaded so the up to 120-second connect timeout does not freeze the
                        // form.
                        await Task.Run(() => conn.Open());

                        // Detail rows are only inserted. Other query types do nothing besides
                        // opening and closing the tunnel.
                        if (quiry_type == "insert")
                        {
                            // One call uploads one line of a bill. Uploading a whole bill means
                            // calling this once per row, each time with a fresh SSH session and
                            // tunnel.
                            string insertQuery = "INSERT INTO SoldBillDetails_TB (SoldBillDetailsRowID, SoldBillID, SoldBillDetailsProductID, SoldBillDetailsProductThatQuantity, SoldBillDetailsProductThatPrice, SoldBillDetailsDateTime, SoldBillDetailsProductsCost, SoldBillNoteId) VALUES (@SoldBillDetailsRowID, @SoldBillID, @SoldBillDetailsProductID, @SoldBillDetailsProductThatQuantity, @SoldBillDetailsProductThatPrice, @SoldBillDetailsDateTime, @SoldBillDetailsProductsCost, @SoldBillNoteId)";
                            using (MySqlCommand cmd = new MySqlCommand(insertQuery, conn))
                            {
                                // All eight values are passed through as strings, and the server
                                // converts them to the column types.
                                cmd.Parameters.AddWithValue("@SoldBillDetailsRowID", SoldBillDetailsRowID);
                                cmd.Parameters.AddWithValue("@SoldBillID", SoldBillID);
                                cmd.Parameters.AddWithValue("@SoldBillDetailsProductID", SoldBillDetailsProductID);
                                cmd.Parameters.AddWithValue("@SoldBillDetailsProductThatQuantity", SoldBillDetailsProductThatQuantity);
                                cmd.Parameters.AddWithValue("@SoldBillDetailsProductThatPrice", SoldBillDetailsProductThatPrice);
                                cmd.Parameters.AddWithValue("@SoldBillDetailsDateTime", SoldBillDetailsDateTime);
                                cmd.Parameters.AddWithValue("@SoldBillDetailsProductsCost", SoldBillDetailsProductsCost);
                                cmd.Parameters.AddWithValue("@SoldBillNoteId", SoldBillNoteId);

                                // On success the status is set to "yes". If the insert is
                                // rejected, the exception is caught below and the status stays
                                // untouched.
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        // The connection is closed before the forward is stopped, so the tunnel is
                        // still open while the session shuts down.
                        conn.Close();
                    }
                    // تأكد من أن المنفذ مغلق قبل فصل الاتصال 
                    portForward.Stop();


                    // Reached only on the success path. After an exception the using block
                    // disposes the client instead.
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // Overwrites the status text with the exception message, so only the latest
                    // failure is visible there.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Hides the busy indicator after success or a caught exception.
            pictureBox2.Visible = false;
        }


        // Online Sold Bill Camera Log
        private async Task OnlineSoldBillCameraLog(string quiry_type, string logID, string SoldBillCamera_ID
           , string SoldBillCamera_Note, string SoldBillCameraCustomerId, string SoldBillCameraPayStatus, string SoldBillCameraTotalDiscount
           , string SoldBillCameraTotalAmount, string createdSoldBillCameraDateTime, string updatedSoldBillCameraDateTime
           , string updatedSoldBillCameraByUserId, string transportCost, string accountantSoldBillCameraBoxId)
        {
            // Same refresh of the shared SSH and database fields from the settings text boxes.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Blank port text keeps the previous port, and non-numeric text throws before the try
            // block.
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

            // The indicator stays visible until one of the two exits below hides it.
            pictureBox2.Visible = true;


            // Try to connect
            int maxRetries = 5;
            // The same five-check limit with waits between failed checks.
            int attempt = 0;
            while (attempt < maxRetries)
            {

                if (IsInternetAvailable())
                {
                    // Continue with the rest of the code
                    break; // Exit the loop if connection is successful
                }
                attempt++;

                // The fifth failed check triggers logging and an early return, with no upload.
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
              
                    this.ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);


                    pictureBox2.Visible = false;
                    return;
                }


                // The delay runs only after a failed check that is not the last one.
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Subscribed before Connect so the host key check takes part in the handshake.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    // Create the port forward object
                    var portForward = new ForwardedPortLocal("127.0.0.32", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // Start the connection
                    portForward.Start();

                    // MySQL DB (now through SSH tunnel)
                    string connectionString = $"Server=127.0.0.32;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        // The open runs off the UI thread, and the await brings execution back to
                        // it.
                        await Task.Run(() => conn.Open());

                        // Camera bill log rows are only inserted. Other query types leave the
                        // remote table and the status unchanged.
                        if (quiry_type == "insert")
                        {
                            // Twelve columns are written with caller-supplied ids, including
                            // logID, so the remote row mirrors the local one.
                            string insertQuery = "INSERT INTO SoldBillCameraLog_TB (logID, SoldBillCamera_ID, SoldBillCamera_Note, SoldBillCameraCustomerId, SoldBillCameraPayStatus, SoldBillCameraTotalDiscount, SoldBillCameraTotalAmount, createdSoldBillCameraDateTime, updatedSoldBillCameraDateTime, updatedSoldBillCameraByUserId, transportCost, accountantSoldBillCameraBoxId) VALUES (@logID, @SoldBillCamera_ID, @SoldBillCamera_Note, @SoldBillCameraCustomerId, @SoldBillCameraPayStatus, @SoldBillCameraTotalDiscount, @SoldBillCameraTotalAmount, @createdSoldBillCameraDateTime, @updatedSoldBillCameraDateTime, @updatedSoldBillCameraByUserId, @transportCost, @accountantSoldBillCameraBoxId)";
                            using (MySqlCommand cmd = new MySqlCommand(insertQuery, conn))
                            {
                                // Values are bound by name as strings, so the parameter order here
                                // does not have to follow the SQL.
                                cmd.Parameters.AddWithValue("@logID", logID);
                                cmd.Parameters.AddWithValue("@SoldBillCamera_ID", SoldBillCamera_ID);
                                cmd.Parameters.AddWithValue("@SoldBillCamera_Note", SoldBillCamera_Note);
                                cmd.Parameters.AddWithValue("@SoldBillCameraCustomerId", SoldBillCameraCustomerId);
                                cmd.Parameters.AddWithValue("@SoldBillCameraPayStatus", SoldBillCameraPayStatus);
                                cmd.Parameters.AddWithValue("@SoldBillCameraTotalDiscount", SoldBillCameraTotalDiscount);
                                cmd.Parameters.AddWithValue("@SoldBillCameraTotalAmount", SoldBillCameraTotalAmount);
                                cmd.Parameters.AddWithValue("@createdSoldBillCameraDateTime", createdSoldBillCameraDateTime);
                                cmd.Parameters.AddWithValue("@updatedSoldBillCameraDateTime", updatedSoldBillCameraDateTime);
                                cmd.Parameters.AddWithValue("@updatedSoldBillCameraByUserId", updatedSoldBillCameraByUserId);
                                cmd.Parameters.AddWithValue("@transportCost", transportCost);
                                cmd.Parameters.AddWithValue("@accountantSoldBillCameraBoxId", accountantSoldBillCameraBoxId);

                                // Any server error thrown here skips setting the status and goes
                                // to the catch block.
                                await Task.Run(() => cmd.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }

                        // Closes the MySQL session while the tunnel still exists, before the
                        // forward is stopped.
                        conn.Close();
                    }
                    // تأكد من أن المنفذ مغلق قبل فصل الاتصال 
                    portForward.Stop();

                    // Reached only when everything above succeeded. Otherwise disposal by the
                    // using block ends the session.
                    client.Disconnect();

                }
                catch (Exception ex)
                {
                    // Shows the latest error message in the status box, replacing its previous
                    // text.
                    this.CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
            
                    // Appends the same message with a timestamp to log.txt in the current
                    // directory.
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Hides the busy indicator on both the success path and the caught-error path.
            pictureBox2.Visible = false;
        }

    


        // تجربة الاتصال في صفحة الاعدادات
        private async void SyncTestConnection_BTN_Click(object sender, EventArgs e)
        {

            // Online Testing
            await OnlineTestConnection();



        }


        // Show_the_setting_groups
        private void button2_Click(object sender, EventArgs e)
        {
            // The settings group stays disabled unless this text box holds exactly the fixed
            // string compared here. The comparison is case-sensitive, and nothing in this handler
            // disables the group again.
            if (textBox14.Text == "cnnc")
            {
                groupBox1.Enabled = true;
            }


        }

        // save the server data
        private void LocalServerSettingsSave_BTN_Click(object sender, EventArgs e)
        {

            // save
            Properties.Settings.Default.ServerPath = this.ServerIP_TXT.Text;
            // These values are only assigned in memory until Save below persists them. They are
            // not validated, so empty boxes are stored as empty strings.
            Properties.Settings.Default.DatabaseName = this.DatabaseName_TXT.Text;
            Properties.Settings.Default.ServerUserName = this.ServerUserName_TXT.Text;
            Properties.Settings.Default.ServerUserPass = this.ServerUserPass_TXT.Text;
            // The authentication type is always stored as this fixed value, whatever the form
            // shows.
            Properties.Settings.Default.AuthenticationType = "SQLServerAuthentication";
            // Save writes the settings to disk. Without it, the values above would be lost when
            // the application exits.
            Properties.Settings.Default.Save();


            // The confirmation appears unconditionally once Save returns. If Save throws, this
            // handler does not catch it.
            MessageBox.Show("تمت العملية بنجاح");

        }
    }
}
