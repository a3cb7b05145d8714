using MySqlConnector;
using Renci.SshNet;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalteZa.BL
{
    internal class CLS_Online
    {
        private int maxRetries = 10; // اقصى عدد من اعادة المحاولة
        /// <summary>
        /// Used as the wait between connectivity checks in OnlineTestConnection: 1000 × 60 = 60,000
        /// ms, so one minute per retry.
        /// </summary>
        private int maxTimeOutDelay = 1000 * 60;  // اقصى مده زمنيه لاعاده المحاولة في حاله عدم توفر الانترنت

        // 🔹 Function to check Internet Connection
        private bool IsInternetAvailable()
        {
            // Any exception from the ping, such as a host name that cannot be resolved, counts as
            // no connection instead of reaching the caller.
            try
            {
                PingReply reply;
                using (Ping ping = new Ping())
                {
                    // Send is synchronous, so the calling thread blocks until a reply arrives or
                    // the ping times out.
                    reply = ping.Send("www.google.com"); // Check Google
                }
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        // Test Connection

        public async Task<string> OnlineTestConnection(string sshHost, int sshPort, string sshUsername, string sshPassword, uint localPort, string remoteHost, uint remotePort, string dbName, string dbUser, string dbPassword, PictureBox loadingIndicator)
        {
            // The indicator is shown here and hidden again on every return path below, including
            // each catch.
            loadingIndicator.Visible = true;

            // This local limit of 5 is the one the loop uses.
            int maxRetries = 5;
            int attempt = 0;
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable()){
                    break; // Will exit the loop if the internet is connected
                }
                    
                // Trace with 5 attempts and no reply ever: the first four failures each wait one
                // minute, and the fifth failure returns at once, so the message comes after about
                // four minutes plus ping time.
                attempt++;
                if (attempt >= maxRetries)
                {
                    loadingIndicator.Visible = false;
                    return "لا يوجد اتصال بالانترنت"; // Will return the result after 5 times
                }
                await Task.Delay(maxTimeOutDelay);
                
            }


            try
            {
                using (SshClient client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
                {
                    // The handler is attached before Connect so that it is in place for the host
                    // key exchange that Connect performs.
                    client.HostKeyReceived += MibeRio.Form1.CheckSshHostKey;
                    // Connect to SSH within a separate task
                    await Task.Run(() => client.Connect());

                    // Create port forwarding
                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.1", localPort, remoteHost, remotePort);
                    // The forward is registered on the connected client; Start then opens the
                    // local listener that relays traffic through the SSH session.
                    client.AddForwardedPort(portForward);

                    // Start port forwarding within a separate task
                    await Task.Run(() => portForward.Start());

                    // Connect to the database
                    string connStr = $"Server=127.0.0.1;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None;Connect Timeout=120";

                    // The connection string targets the local end of the tunnel, so MySQL traffic
                    // reaches remoteHost only through SSH.
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        // Opening the connection is the whole test, and no query is run. The
                        // 120-second Connect Timeout bounds this wait.
                        await conn.OpenAsync();
                        loadingIndicator.Visible = false;
                        // Stop port forwarding and close connection within a separate task
                        await Task.Run(() => portForward.Stop());
                        await Task.Run(() => client.Disconnect());
                        return "تم الاتصال بنجاح";
                    }
                }
            }
            catch (Renci.SshNet.Common.SshException sshEx)
            {
                // The narrower SSH and MySQL exception types are caught before the general
                // handler, so each failure gets its own message prefix.
                loadingIndicator.Visible = false;
                return "SSH Error: " + sshEx.Message;
            }
            catch (MySqlException mysqlEx)
            {
                loadingIndicator.Visible = false;
                return "MySQL Error: " + mysqlEx.Message;
            }
            catch (Exception ex)
            {
                loadingIndicator.Visible = false;
                return "General Error: " + ex.Message;
            }
        }


        // جلب البيانات

        public async Task<DataTable> ExecuteQuery(string sshHost, int sshPort, string sshUsername, string sshPassword, uint localPort, string remoteHost, uint remotePort, string dbName, string dbUser, string dbPassword, string query)
        {
            try
            {
                // Unlike OnlineTestConnection, Connect and Start run synchronously here and block
                // the caller's thread until the tunnel is up.
                using (SshClient client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
                {
                    client.HostKeyReceived += MibeRio.Form1.CheckSshHostKey;
                    client.Connect();
                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.1", localPort, remoteHost, remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Allow User Variables lets the query text use @name session variables without
                    // them being taken as missing command parameters.
                    string connStr = $"Server=127.0.0.1;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None;Connect Timeout=120;Allow User Variables=true";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await conn.OpenAsync();

                        using (MySqlCommand cmd = new MySqlCommand(query, conn))
                        {
                            DataTable dt = new DataTable();
                            using (MySqlDataReader reader = await cmd.ExecuteReaderAsync())
                            {
                                // Load reads the whole result before the tunnel is stopped, so the
                                // returned DataTable holds every row in memory.
                                dt.Load(reader);
                            }
                            await Task.Run(() => portForward.Stop());
                            await Task.Run(() => client.Disconnect());
                            return dt;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from SSH, MySQL or the query all surface as a plain Exception that
                // carries only the message; the original type and stack trace are not kept.
                throw new Exception("Error executing query: " + ex.Message);
            }
        }


        // تعديل البيانات

        public async Task<string> ExecuteNonQuery(string sshHost, int sshPort, string sshUsername, string sshPassword, uint localPort, string remoteHost, uint remotePort, string dbName, string dbUser, string dbPassword, string query)
        {
            try
            {
                using (SshClient client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
                {
                    client.HostKeyReceived += MibeRio.Form1.CheckSshHostKey;
                    client.Connect();
                    ForwardedPortLocal portForward = new ForwardedPortLocal("127.0.0.1", localPort, remoteHost, remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    string connStr = $"Server=127.0.0.1;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None;Connect Timeout=120;Allow User Variables=true";
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        await conn.OpenAsync();

                        using (MySqlCommand cmd = new MySqlCommand(query, conn))
                        {
                            // The affected-row count is discarded, and success is reported only by
                            // the string "ok".
                            await cmd.ExecuteNonQueryAsync();
                            await Task.Run(() => portForward.Stop());
                            await Task.Run(() => client.Disconnect());
                            return "ok";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers must compare the result with "ok", because any failure returns the full
                // exception text instead of throwing.
                return ex.ToString();
            }
        }


        /// <summary>
        /// Pairs a success flag with a message text.
        /// </summary>
        public class ConnectionResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
        }
    }
}
