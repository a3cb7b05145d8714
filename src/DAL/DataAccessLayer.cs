using System;
using System.Data;
using System.Data.SqlClient;

namespace MibeRio.DAL
{
    /// <summary>
    /// Runs the local database's stored procedures over one SqlConnection. The connection is
    /// built from the saved local server settings, with SQL Server authentication, which is the
    /// AuthenticationType that LocalServerSettingsSave_BTN_Click records.
    /// </summary>
    class DataAccessLayer
    {
        SqlConnection sqlconnection;

        public DataAccessLayer()
        {
            sqlconnection = new SqlConnection("Data Source=" + Properties.Settings.Default.ServerPath
                + ";Initial Catalog=" + Properties.Settings.Default.DatabaseName
                + ";User ID=" + Properties.Settings.Default.ServerUserName
                + ";Password=" + Properties.Settings.Default.ServerUserPass);
        }

        public void Open()
        {
            if (sqlconnection.State != ConnectionState.Open)
            {
                sqlconnection.Open();
            }
        }

        public void Close()
        {
            if (sqlconnection.State == ConnectionState.Open)
            {
                sqlconnection.Close();
            }
        }

        /// <summary>
        /// Runs a procedure and returns its rows. A null array means the procedure takes no
        /// parameters.
        /// </summary>
        public DataTable SelectDtata(string stored_procedure, SqlParameter[] param)
        {
            SqlCommand sqlcmd = Command(stored_procedure, param);
            SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
            DataTable dt = new DataTable();
            try
            {
                da.Fill(dt);
            }
            catch
            {
                // The caller's Close is skipped when the call throws, so it is made here.
                Close();
                throw;
            }
            return dt;
        }

        /// <summary>
        /// Runs a procedure that writes. A null array means the procedure takes no parameters.
        /// </summary>
        public void ExecuteCommand(string stored_procedure, SqlParameter[] param)
        {
            try
            {
                Command(stored_procedure, param).ExecuteNonQuery();
            }
            catch
            {
                Close();
                throw;
            }
        }

        SqlCommand Command(string stored_procedure, SqlParameter[] param)
        {
            SqlCommand sqlcmd = new SqlCommand(stored_procedure, sqlconnection);
            sqlcmd.CommandType = CommandType.StoredProcedure;
            if (param != null)
            {
                sqlcmd.Parameters.AddRange(param);
            }
            return sqlcmd;
        }
    }
}
