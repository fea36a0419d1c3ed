using System;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>Kind of a list column: its data type and how the filter editor shows it.</summary>
    public enum rrTableColumnType
    {
        /// <summary>Text taken as it is.</summary>
        System = 0,
        /// <summary>Text.</summary>
        rrStringType = 1,
        /// <summary>Whole number.</summary>
        Integer = 2,
        /// <summary>Yes/no value.</summary>
        Boolean = 3,
        /// <summary>Yes/no value.</summary>
        Bool = Boolean,
        /// <summary>Yes/no value.</summary>
        rrCTBoolean = Boolean,
        /// <summary>Date without time.</summary>
        rrDateType = 4,
        /// <summary>Date and time.</summary>
        rrDateTimeType = 5,
        /// <summary>Text shown as typed.</summary>
        ptNormal = 10,
        /// <summary>Text entered in upper case.</summary>
        ptUpperCase = 11,
        /// <summary>Text entered in word case.</summary>
        ptWordCase = 12,
        /// <summary>Number that may be negative.</summary>
        ptNegative = 13,
        /// <summary>Check box (yes/no).</summary>
        ptCheckBox = 14,
        /// <summary>Choice from an option list (Param holds the options).</summary>
        ptCustomOption = 15,
        /// <summary>Date and time.</summary>
        ptDateTime = 16,
        /// <summary>Time of day.</summary>
        ptTime = 17
    }

    /// <summary>How an option column offers its options.</summary>
    public enum rrTableColumnOptionStyle
    {
        /// <summary>Only the listed options.</summary>
        List = 0,
        /// <summary>Free text only.</summary>
        Text = 1,
        /// <summary>The listed options and free text.</summary>
        Both = 2
    }

    /// <summary>
    /// A column of a list table: its name in the list, its caption, its SQL source (table alias
    /// and field) and its kind.
    /// </summary>
    public class rrTableColumn
    {
        #region Variables
        private string _name = string.Empty;
        private string _field = string.Empty;
        private string _param;
        #endregion

        #region Constructor
        /// <summary>An empty column (set its members before use).</summary>
        public rrTableColumn()
        {
        }

        /// <summary>A column of the list's main table (alias A).</summary>
        public rrTableColumn(string name, string caption, rrTableColumnType type)
            : this(name, caption, type, "A", name, 0, null)
        {
        }

        /// <summary>A column with an option list (param holds "value;text|value;text").</summary>
        public rrTableColumn(string name, string caption, rrTableColumnType type, int subType, string param, string table)
            : this(name, caption, type, table ?? "A", name, subType, param)
        {
        }

        /// <summary>A column with its SQL source given as table alias and field.</summary>
        public rrTableColumn(string name, string caption, rrTableColumnType type, string table, string field, int subType, string param)
        {
            Name = name;
            Caption = caption;
            Type = type;
            Table = table ?? string.Empty;
            Field = field;
            SubType = subType;
            Param = param;
        }
        #endregion

        #region Property
        /// <summary>Name of the column in the list.</summary>
        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        /// <summary>Caption of the column.</summary>
        public string Caption { get; set; }

        /// <summary>Kind of the column.</summary>
        public rrTableColumnType Type { get; set; }

        /// <summary>Sub-kind (e.g. the option style of an option column).</summary>
        public int SubType { get; set; }

        /// <summary>Table alias the field belongs to; empty when Field is an expression of its own.</summary>
        public string Table { get; set; } = string.Empty;

        /// <summary>Field of the table (or SQL expression) the column shows.</summary>
        public string Field
        {
            get { return string.IsNullOrEmpty(_field) ? _name : _field; }
            set { _field = value ?? string.Empty; }
        }

        /// <summary>Parameter of the column: the options of an option column ("value;text|...").</summary>
        public string Param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>The options of Param, split at '|' (the text of each after its ';').</summary>
        public string[] ParamArray
        {
            get
            {
                if (string.IsNullOrEmpty(_param))
                    return new string[0];
                string[] l_Items = _param.Split('|');
                for (int i = 0; i < l_Items.Length; i++)
                {
                    int l_Sep = l_Items[i].IndexOf(';');
                    if (l_Sep >= 0)
                        l_Items[i] = l_Items[i].Substring(l_Sep + 1);
                }
                return l_Items;
            }
        }

        /// <summary>CLR type of the source column, where the kind does not say it.</summary>
        public Type SourceColumnType { get; set; }

        /// <summary>True when the column only filters and is not shown.</summary>
        public bool ColNotDisplayble { get; set; }

        /// <summary>The SQL expression of the column: [Table].[Field], or Field when no table is set.</summary>
        public string SqlExpression
        {
            get
            {
                string l_Field = Field;
                if (string.IsNullOrEmpty(Table))
                    return l_Field;
                if (l_Field.IndexOfAny(new[] { ' ', '(', '.', '[', '+', '-', '*', '/' }) >= 0)
                    return l_Field;
                return "[" + Table + "].[" + l_Field + "]";
            }
        }

        /// <summary>True for the yes/no kinds.</summary>
        public bool IsBoolean
        {
            get { return Type == rrTableColumnType.Boolean || Type == rrTableColumnType.ptCheckBox || SourceColumnType == typeof(bool); }
        }

        /// <summary>True for the date and time kinds.</summary>
        public bool IsDate
        {
            get
            {
                return Type == rrTableColumnType.rrDateType || Type == rrTableColumnType.rrDateTimeType
                    || Type == rrTableColumnType.ptDateTime || Type == rrTableColumnType.ptTime || SourceColumnType == typeof(DateTime);
            }
        }

        /// <summary>True for the text kinds.</summary>
        public bool IsText
        {
            get
            {
                if (SourceColumnType != null)
                    return SourceColumnType == typeof(string);
                switch (Type)
                {
                    case rrTableColumnType.System:
                    case rrTableColumnType.rrStringType:
                    case rrTableColumnType.ptNormal:
                    case rrTableColumnType.ptUpperCase:
                    case rrTableColumnType.ptWordCase:
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>A copy of the column.</summary>
        public rrTableColumn Clone()
        {
            return (rrTableColumn)MemberwiseClone();
        }

        /// <summary>The caption, or the name when there is none.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Caption) ? Name : Caption;
        }
        #endregion
    }
}
