using System.Data;
using MySqlConnector;

namespace MibeRio.Tests
{
    /// <summary>The online database (MariaDB), read and seeded directly, and the form's sync boxes that reach it.</summary>
    static class Online
    {
        /// <summary>The fingerprint of a host key that the SSH server of .ci/services does not have.</summary>
        public const string OtherHostKey = "SHA256:AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA";

        const string Connection = "Server=127.0.0.1;Port=3306;Database=sales_db;User Id=sales_db_user;Password=sales-db-pass;SslMode=None";

        public static DataTable Query(string sql)
        {
            using (var connection = new MySqlConnection(Connection))
            {
                var table = new DataTable();
                new MySqlDataAdapter(sql, connection).Fill(table);
                return table;
            }
        }

        public static void Exec(string sql)
        {
            using (var connection = new MySqlConnection(Connection))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>Unlocks the sync settings and types the services of .ci/services into them.</summary>
        public static void EnterSyncSettings(App app, string sshPassword = "ssh-pass")
        {
            app.Type("textBox14", "cnnc");
            app.Click("button2");
            string[,] boxes = { { "syncSshHost_TXT", "127.0.0.1" }, { "syncSshPort_TXT", "2222" },
                { "syncSshUsername_TXT", "syncuser01" }, { "syncSshPassword_TXT", sshPassword },
                { "syncLocaldbHost_TXT", "127.0.0.1" }, { "syncLocalPort_TXT", "3307" },
                { "syncRemoteHost_TXT", "127.0.0.1" }, { "syncRemotePort_TXT", "3306" },
                { "syncDbUser_TXT", "sales_db_user" }, { "syncDbPassword_TXT", "sales-db-pass" },
                { "syncDbName_TXT", "sales_db" }, { "domain_TXT", "localhost:8443" } };
            for (int i = 0; i < boxes.GetLength(0); i++)
                app.Type(boxes[i, 0], boxes[i, 1]);
        }
    }
}
