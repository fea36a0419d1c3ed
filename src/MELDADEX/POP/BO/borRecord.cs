using System;
using System.Data;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A record of a business object: a view over one row of its storage.
    /// </summary>
    public class borRecord
    {
        private DataRow _row;

        /// <summary>
        /// Wraps a row.
        /// </summary>
        public borRecord(DataRow row)
        {
            _row = row;
        }

        /// <summary>The wrapped row.</summary>
        public DataRow Row { get { return _row; } }

        /// <summary>Name of the table the row belongs to.</summary>
        public string TableName { get { return _row.Table.TableName; } }

        /// <summary>Identity of the row (0 until saved).</summary>
        public int ID { get { return GetInt("ID"); } }

        /// <summary>Reads a text column ("" for null).</summary>
        protected string GetStr(string col)
        {
            object v = _row[col];
            return v == DBNull.Value ? string.Empty : Convert.ToString(v);
        }

        /// <summary>Reads an int column (0 for null).</summary>
        protected int GetInt(string col)
        {
            object v = _row[col];
            return v == DBNull.Value ? 0 : Convert.ToInt32(v);
        }

        /// <summary>Reads a float column (0 for null).</summary>
        protected double GetDbl(string col)
        {
            object v = _row[col];
            return v == DBNull.Value ? 0d : Convert.ToDouble(v);
        }

        /// <summary>Reads a money column (0 for null).</summary>
        protected decimal GetDec(string col)
        {
            object v = _row[col];
            return v == DBNull.Value ? 0m : Convert.ToDecimal(v);
        }

        /// <summary>Reads a bit column (false for null).</summary>
        protected bool GetBool(string col)
        {
            object v = _row[col];
            return v != DBNull.Value && Convert.ToBoolean(v);
        }

        /// <summary>Reads a date column (DateTime.MinValue for null).</summary>
        protected DateTime GetDate(string col)
        {
            object v = _row[col];
            return v == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v);
        }

        /// <summary>True when the column holds null.</summary>
        protected bool IsNull(string col)
        {
            return _row[col] == DBNull.Value;
        }

        /// <summary>Writes a column when the value differs; returns true when it changed.</summary>
        protected bool Set(string col, object value)
        {
            object v = value ?? DBNull.Value;
            if (Equals(_row[col], v))
                return false;
            _row[col] = v;
            return true;
        }
    }
}
