// Stand-in written for this program: the data sources a report document can carry itself
// (PerpetuumSoft.Reporting.Data). The engine is not present; an SQL data source here runs its
// query through SqlClient when the report manager gives no data of the same name.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PerpetuumSoft.Reporting.Data
{
    /// <summary>A data source kept in a document, found by its Name.</summary>
    public abstract class DocumentDataSource
    {
        public string Name { get; set; }

        /// <summary>Reads the data.</summary>
        public abstract object GetData();

        public override string ToString()
        {
            return Name ?? GetType().Name;
        }
    }

    /// <summary>A query against an SQL Server database.</summary>
    public class SqlDataSource : DocumentDataSource
    {
        public string ConnectionString { get; set; }

        public string SelectQuery { get; set; }

        /// <summary>Runs SelectQuery on ConnectionString and returns the rows as a table.</summary>
        public override object GetData()
        {
            if (string.IsNullOrEmpty(ConnectionString)) throw new InvalidOperationException(string.Format("The data source \"{0}\" has no connection string.", Name));
            if (string.IsNullOrEmpty(SelectQuery)) throw new InvalidOperationException(string.Format("The data source \"{0}\" has no query.", Name));
            DataTable l_Table = new DataTable(Name);
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(SelectQuery, l_Cn))
            {
                l_Da.Fill(l_Table);
            }
            return l_Table;
        }
    }

    /// <summary>The data sources of a document.</summary>
    public class DocumentDataSourceCollection : Collection<DocumentDataSource>
    {
        /// <summary>The data source with that name (any case), or null.</summary>
        public DocumentDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}
