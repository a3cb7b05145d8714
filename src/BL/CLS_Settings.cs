using System;
using System.Data;
using System.Data.SqlClient;

using MibeRio.DAL;

namespace MibeRio.BL
{
    /// <summary>
    /// Reads and writes the twelve sync settings of the local Settings_TB, in the order Form1
    /// shows them: SSH host, user, password and port, local DB host, local port, remote host and
    /// port, DB user, password, DB name, domain. Each call opens its own DataAccessLayer, as in
    /// CLS_Sync.
    /// </summary>
    class CLS_Settings
    {
        public DataTable GetSyncSettings()
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            DataTable dt = accessLayer.SelectDtata("SP_GetSyncSettings", null);
            accessLayer.Close();
            return dt;
        }

        public void UPdateSyncSettings(string syncSshHost, string syncSshUsername, string syncSshPassword, string syncSshPort, string syncLocaldbHost, string syncLocalPort, string syncRemoteHost, string syncRemotePort, string syncDbUser, string syncDbPassword, string syncDbName, string domain)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            string[] names = { "@syncSshHost", "@syncSshUsername", "@syncSshPassword", "@syncSshPort", "@syncLocaldbHost", "@syncLocalPort", "@syncRemoteHost", "@syncRemotePort", "@syncDbUser", "@syncDbPassword", "@syncDbName", "@domain" };
            string[] values = { syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain };
            SqlParameter[] parmters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                parmters[i] = new SqlParameter(names[i], SqlDbType.NVarChar, 250);
                parmters[i].Value = values[i];
            }
            accessLayer.ExecuteCommand("SP_UpdateSyncSettings", parmters);
            accessLayer.Close();
        }
    }
}
