using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Keys an application keeps in the database (table RR_Config: one row per application and
    /// key ID, with a text and its data), e.g. the versions of its modules.
    /// </summary>
    public class DbConfig
    {
        #region Variables
        private readonly SessionRMS _session;
        private readonly int _appId;
        #endregion

        #region Constructor
        /// <summary>The keys of the application on the session's database.</summary>
        public DbConfig(SessionRMS session, int appId)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            _session = session;
            _appId = appId;
        }
        #endregion

        #region Property
        /// <summary>ID of the application the keys belong to.</summary>
        public int AppID
        {
            get { return _appId; }
        }
        #endregion

        #region Methods
        /// <summary>The data of the key; empty when the key is not set.</summary>
        public string ReadKey(int id)
        {
            object l_Res = SqlHelper.ExecuteScalar(_session.ConnectionString, CommandType.Text,
                "SELECT Data FROM RR_Config WHERE AppID = @AppID AND ID = @ID",
                new SqlParameter("@AppID", _appId), new SqlParameter("@ID", id));
            return l_Res == null || l_Res == DBNull.Value ? string.Empty : Convert.ToString(l_Res);
        }

        /// <summary>Sets the text and data of the key (adds the key when it is not set).</summary>
        public void UpdateKey(int id, string text, string data)
        {
            SqlHelper.ExecuteNonQuery(_session.ConnectionString, CommandType.Text,
                "IF EXISTS (SELECT * FROM RR_Config WHERE AppID = @AppID AND ID = @ID) "
                + "UPDATE RR_Config SET Text = @Text, Data = @Data, LastUpdated = GETDATE() WHERE AppID = @AppID AND ID = @ID "
                + "ELSE INSERT INTO RR_Config (AppID, ID, Text, Data, LastUpdated) VALUES (@AppID, @ID, @Text, @Data, GETDATE())",
                new SqlParameter("@AppID", _appId), new SqlParameter("@ID", id),
                new SqlParameter("@Text", SqlDbType.NVarChar, 255) { Value = (object)text ?? string.Empty },
                new SqlParameter("@Data", SqlDbType.NVarChar, 4000) { Value = (object)data ?? string.Empty });
        }

        /// <summary>Removes the key.</summary>
        public void DeleteKey(int id)
        {
            SqlHelper.ExecuteNonQuery(_session.ConnectionString, CommandType.Text,
                "DELETE FROM RR_Config WHERE AppID = @AppID AND ID = @ID",
                new SqlParameter("@AppID", _appId), new SqlParameter("@ID", id));
        }
        #endregion
    }
}
