/*
 * Lets the tests read and write the local database directly, and points the form at it the way a
 * user would.
 */
using System.Data;
using System.Data.SqlClient;

namespace MibeRio.Tests
{
    /// <summary>The local database as the shop's sales program sees it: the SQL Server stand-in.</summary>
    static class Local
    {
        /// <summary>
        /// SQL Server's host,port form: port 14330 on loopback.
        /// </summary>
        public const string Server = "127.0.0.1,14330";
        const string Connection = "Data Source=" + Server + ";Initial Catalog=shop;User ID=sa;Password=sales";

        /// <summary>
        /// The tables the sync service is expected to push. Fixtures iterate this list to seed
        /// rows, clear flags and compare local and online copies.
        /// </summary>
        public static readonly string[] SyncedTables = {
            "productsGroup_TB", "products_TB", "accountantBoxes_TB", "accountantBoxesTransfer_TB", "BuyBill_TB",
            "BuyBillDetails_TB", "BuyBillLog_TB", "camManNot_TB", "customers_TB", "messagesSent_TB",
            "messagesTemplates_TB", "payVoucher_TB", "payVoucherLog_TB", "places_TB", "productsPacking_TB",
            "productsRawMaterials_TB", "productsRawMaterialsDetails_TB", "receiptVoucher_TB", "receiptVoucherLog_TB",
            "Settings_TB", "SoldBill_TB", "SoldBillCamera_TB", "SoldBillCameraDetails_TB",
            "SoldBillCameraDetailsProducts_TB", "SoldBillCameraLog_TB", "SoldBillDetails_TB", "SoldBillLog_TB",
            "userLoginData_TB", "userPayRoll_TB", "userPayRollActivities_TB", "delivaryMan_TB", "productsNotes_TB",
            "tables_TB", "opinionQuestions_TB", "SoldBillDelivaryDetails_TB" };

        /// <summary>
        /// Fill opens and closes the connection itself, so unlike Exec no explicit Open is needed.
        /// The table is fully loaded before the connection is disposed.
        /// </summary>
        public static DataTable Query(string sql)
        {
            using (var connection = new SqlConnection(Connection))
            {
                var table = new DataTable();
                new SqlDataAdapter(sql, connection).Fill(table);
                return table;
            }
        }

        public static void Exec(string sql)
        {
            using (var connection = new SqlConnection(Connection))
            {
                connection.Open();
                new SqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>Saves the stand-in as the local server through the form, as a user does.</summary>
        public static void SaveAsLocalServer(App app, string server = Server)
        {
            app.Type("ServerIP_TXT", server);
            app.Type("DatabaseName_TXT", "shop");
            app.Type("ServerUserName_TXT", "sa");
            app.Type("ServerUserPass_TXT", "sales");
            app.Click("LocalServerSettingsSave_BTN");
            // Answers the message box the save is expected to raise.
            app.Answer(System.Windows.Forms.DialogResult.OK);
        }
    }
}
