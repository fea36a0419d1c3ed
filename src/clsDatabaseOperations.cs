/*
 * Runs a query text on the shared connection from ClsConnection.GetConnection and returns the open
 * reader. It returns null after showing a message box when the query fails, and null without a
 * message when the connection is not open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    class clsDatabaseOperations
    {
        public static SqlCommand sqlCmd = null;

        public static SqlDataReader GetDataReader(string selectQuery)
        {
            SqlDataReader dr = null;

            // GetConnection reopens an already open connection, ending any reader an earlier call
            // returned.
            SqlConnection objSqlConnection = ClsConnection.GetConnection();

            try
            {
                if (objSqlConnection.State == ConnectionState.Open)
                {
                    sqlCmd = new SqlCommand(selectQuery, objSqlConnection);
                    dr = sqlCmd.ExecuteReader();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(AppResource.ERROR_GETDATAREADER + ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dr;
        }
    }
}
