/*
 * A generic card that edits one row of a table chosen at construction, with one editor per Field.
 * The first field is always the row's code. InitializeComponent builds the editors and keys them
 * by column. InitRecord loads the row into _values with LoadValues, and InitRecordControl copies
 * those values into the editors. SaveRecord calls ReadProperties to read the editors back, check
 * the code and check the numbers, then WriteValues builds a parameterized INSERT or UPDATE.
 * _RecordID is 0 until an insert assigns it from SCOPE_IDENTITY; from then on, saves update that
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one row of a store table whose columns are plain texts, numbers and flags (shipping
    /// carriers, sales representatives, pole display messages, receipt formats ...). The first
    /// field is the row's code: it must be entered and must not repeat. Reads and writes the row
    /// with SqlHelper and parameters.
    /// </summary>
    public class frmSimpleCard : frmBaseCard
    {
        #region Field
        /// <summary>Kind of editor a column gets.</summary>
        public enum FieldKind
        {
            /// <summary>
            /// Text gets a text editor capped at MaxLength. Number gets a text editor whose content
            /// is parsed as a double. Flag gets a check editor that shows the caption as its own
            /// text.
            /// </summary>
            Text,
            Number,
            Flag
        }

        /// <summary>One column of the card: its name, caption, kind and length.</summary>
        public class Field
        {
            /// <summary>
            /// maxLength is used only by Text fields: it limits the editor and also truncates the
            /// value on read. Number and Flag ignore it.
            /// </summary>
            public Field(string column, string caption, FieldKind kind = FieldKind.Text, int maxLength = 50)
            {
                Column = column;
                Caption = caption;
                Kind = kind;
                MaxLength = maxLength;
            }

            public string Column { get; private set; }
            public string Caption { get; private set; }
            public FieldKind Kind { get; private set; }
            public int MaxLength { get; private set; }
        }
        #endregion

        #region ATTRIBUTES
        private const string MSG_NUMBER_REQUIRED = "{0}: a number must be entered.";
        private readonly string _table;
        private readonly string _title;
        private readonly Field[] _fields;
        /// <summary>
        /// Maps each field's column to the editor created for it. If two fields share a column
        /// name, only the last editor is kept.
        /// </summary>
        private readonly Dictionary<string, Control> _editors = new Dictionary<string, Control>();
        /// <summary>Values of the loaded (or copied) row; empty for a blank new one.</summary>
        private Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>ID of the record on the card; 0 until a new one is saved.</summary>
        private int _RecordID;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// A card over <paramref name="table"/> titled <paramref name="title"/>, with one editor
        /// per field in the order given.
        /// </summary>
        public frmSimpleCard(string table, string title, params Field[] fields)
        {
            _table = table;
            _title = title;
            _fields = fields;
            InitializeComponent();
        }

        #region PROPERTIES
        /// <summary>
        /// Stays 0 while the card holds a row that has not been saved.
        /// </summary>
        public override int RecordID { get { return _RecordID; } }

        public override int ParentRecordID { get { return _RecordID; } }

        /// <summary>The table the card's rows are in.</summary>
        public string TableName
        {
            get { return _table; }
        }
        #endregion

        #region Database
        /// <summary>
        /// The card's access to its table (the program's other cards expose their business object
        /// here): deletes a row by its ID.
        /// </summary>
        public frmSimpleCard CBO
        {
            get { return this; }
        }

        /// <summary>Deletes the row <paramref name="id"/> of the card's table.</summary>
        public bool Delete(int id)
        {
            return Delete(_table, id);
        }

        /// <summary>Deletes the row <paramref name="id"/> of <paramref name="table"/>.</summary>
        public static bool Delete(string table, int id)
        {
            // Returns true only when at least one row was removed, so an ID that no longer exists
            // gives false.
            return SqlHelper.ExecuteNonQuery(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "DELETE FROM [" + table + "] WHERE ID = @ID", new SqlParameter("@ID", id)) > 0;
        }

        private bool LoadValues(int id)
        {
            DataSet l_Ds = SqlHelper.ExecuteDataset(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "SELECT * FROM [" + _table + "] WHERE ID = @ID", new SqlParameter("@ID", id));
            // No row means the record is gone. InitRecord then returns false and the card shows
            // nothing.
            if (l_Ds.Tables.Count == 0 || l_Ds.Tables[0].Rows.Count == 0)
                return false;
            DataRow l_Row = l_Ds.Tables[0].Rows[0];
            _values = new Dictionary<string, object>();
            foreach (Field l_Field in _fields)
                _values[l_Field.Column] = l_Row.Table.Columns.Contains(l_Field.Column) ? l_Row[l_Field.Column] : null;
            return true;
        }

        /// <summary>True when another row than this one has the code <paramref name="code"/>.</summary>
        private bool CodeExists(object code)
        {
            // The card's own row is excluded through ID <> @ID. For example, re-saving row 7 with
            // its unchanged code "X" counts 0. For a new card @ID is 0, so every stored row takes
            // part in the check.
            object l_Count = SqlHelper.ExecuteScalar(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "SELECT COUNT(*) FROM [" + _table + "] WHERE [" + _fields[0].Column + "] = @Code AND ID <> @ID",
                new SqlParameter("@Code", code), new SqlParameter("@ID", _RecordID));
            return Convert.ToInt32(l_Count) > 0;
        }

        private void WriteValues()
        {
            List<SqlParameter> l_Params = new List<SqlParameter>();
            StringBuilder l_Cols = new StringBuilder();
            StringBuilder l_Vals = new StringBuilder();
            StringBuilder l_Sets = new StringBuilder();
            for (int i = 0; i < _fields.Length; i++)
            {
                // Parameters are named by field index. For fields Code and Name this builds
                // "[Code], [Name]", "@p0, @p1" and "[Code] = @p0, [Name] = @p1".
                string l_Name = "@p" + i.ToString(CultureInfo.InvariantCulture);
                string l_Col = "[" + _fields[i].Column + "]";
                // null becomes DBNull.Value because an SqlParameter whose Value is null is not
                // sent at all. Every key exists here, since ReadProperties filled one per field
                // before WriteValues runs.
                l_Params.Add(new SqlParameter(l_Name, _values[_fields[i].Column] ?? DBNull.Value));
                if (i > 0)
                {
                    l_Cols.Append(", ");
                    l_Vals.Append(", ");
                    l_Sets.Append(", ");
                }
                l_Cols.Append(l_Col);
                l_Vals.Append(l_Name);
                l_Sets.Append(l_Col).Append(" = ").Append(l_Name);
            }
            string l_Cn = GlobalRMS.DbRms.Session.ConnectionString;
            if (_RecordID == 0)
            {
                // SCOPE_IDENTITY is run in the same batch as the INSERT, so it returns the ID
                // created by this insert.
                object l_ID = SqlHelper.ExecuteScalar(l_Cn, CommandType.Text,
                    "INSERT INTO [" + _table + "] (" + l_Cols + ") VALUES (" + l_Vals + "); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    l_Params.ToArray());
                // Once the ID is set, later saves take the UPDATE branch, and CodeExists skips
                // this row.
                _RecordID = Convert.ToInt32(l_ID);
            }
            else
            {
                // @ID is added after the field parameters, so it cannot clash with the @pN names.
                l_Params.Add(new SqlParameter("@ID", _RecordID));
                SqlHelper.ExecuteNonQuery(l_Cn, CommandType.Text,
                    "UPDATE [" + _table + "] SET " + l_Sets + " WHERE ID = @ID", l_Params.ToArray());
            }
        }
        #endregion

        #region Card
        protected override void Navigate(int action)
        {
            // Without a Navigator the action is ignored.
            if (Navigator != null)
                Navigator.Navigate(action, this);
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // An ID of 0 starts from an empty dictionary. A non-zero ID loads the row, and the
            // method returns false if that row no longer exists.
            if (ID != 0)
            {
                if (!LoadValues(ID))
                    return false;
            }
            else
                _values = new Dictionary<string, object>();

            // A new card opened on an existing ID, or a copy, keeps the values but not the ID nor
            // the code, which must be entered again.
            if (action == CardFormAction.New || action == CardFormAction.Copy)
            {
                _RecordID = 0;
                // With the code cleared, the code editor shows blank, even for a Number code, so a
                // copy cannot be saved until a new code is entered.
                _values[_fields[0].Column] = null;
                Text = _title;
            }
            else
            {
                _RecordID = ID;
                // The title shows the code, for example "Ship Via : UPS".
                Text = string.Format("{0} : {1}", _title, Convert.ToString(_values[_fields[0].Column]));
            }

            base.InitRecord(action, ID);
            InitRecordControl();
            // Focus always starts on the code editor.
            ActiveControl = _editors[_fields[0].Column];
            return true;
        }

        protected override void InitRecordControl()
        {
            foreach (Field l_Field in _fields)
            {
                object l_Value;
                // A missing key leaves l_Value null, which is how a blank new card shows empty
                // editors.
                _values.TryGetValue(l_Field.Column, out l_Value);
                if (l_Value == DBNull.Value) l_Value = null;
                Control l_Editor = _editors[l_Field.Column];
                switch (l_Field.Kind)
                {
                    case FieldKind.Flag:
                        ((UltraCheckEditor)l_Editor).Checked = l_Value != null && Convert.ToBoolean(l_Value);
                        break;
                    case FieldKind.Number:
                        // A missing number shows "0", except for the code field, which stays blank
                        // so the required-code check can catch it. Values are formatted in the
                        // current culture, so 12.5 appears as "12,5" where the comma is the
                        // decimal mark.
                        l_Editor.Text = l_Value == null ? (l_Field == _fields[0] ? string.Empty : "0") : Convert.ToDouble(l_Value).ToString(CultureInfo.CurrentCulture);
                        break;
                    default:
                        l_Editor.Text = l_Value == null ? string.Empty : Convert.ToString(l_Value);
                        break;
                }
                // Every editor is disabled while the card is ReadOnly.
                l_Editor.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// Reads the editors; false (with the editor focused) when the code is blank or repeats,
        /// or a number does not read.
        /// </summary>
        private bool ReadProperties()
        {
            // Values are collected into a new dictionary. _values is replaced only after every
            // check passes, so a rejected save leaves the last loaded or saved values intact.
            Dictionary<string, object> l_Values = new Dictionary<string, object>();
            foreach (Field l_Field in _fields)
            {
                Control l_Editor = _editors[l_Field.Column];
                switch (l_Field.Kind)
                {
                    case FieldKind.Flag:
                        l_Values[l_Field.Column] = ((UltraCheckEditor)l_Editor).Checked;
                        break;
                    case FieldKind.Number:
                        double l_Number;
                        // A blank number reads as 0. NumberStyles.Any with the current culture
                        // also accepts group separators and currency symbols, so "1.234,5" reads
                        // as 1234.5 under a comma-decimal culture.
                        if (!double.TryParse(l_Editor.Text.Trim().Length == 0 ? "0" : l_Editor.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out l_Number))
                        {
                            l_Editor.Focus();
                            GlobalRMS.HandleValidation(string.Format(MSG_NUMBER_REQUIRED, l_Field.Caption));
                            return false;
                        }
                        l_Values[l_Field.Column] = l_Number;
                        break;
                    default:
                        string l_Text = l_Editor.Text.Trim();
                        // Longer text is cut to MaxLength; with MaxLength 3, "ABCDE" is stored as
                        // "ABC".
                        if (l_Text.Length > l_Field.MaxLength) l_Text = l_Text.Substring(0, l_Field.MaxLength);
                        l_Values[l_Field.Column] = l_Text;
                        break;
                }
            }

            string l_Code = Convert.ToString(l_Values[_fields[0].Column]);
            // The editor text is tested rather than the read value because a blank Number code has
            // already been read as 0 and would pass as a value.
            if (_editors[_fields[0].Column].Text.Trim().Length == 0)
            {
                _editors[_fields[0].Column].Focus();
                GlobalRMS.HandleValidation(string.Format(MELDADEX.POP.BO.mdText.MSG_CODE_REQUIRED, _title));
                return false;
            }
            // The typed value (string, double or bool) is compared against the database on every
            // save, including saves where the code did not change.
            if (CodeExists(l_Values[_fields[0].Column]))
            {
                _editors[_fields[0].Column].Focus();
                GlobalRMS.HandleValidation(string.Format(MELDADEX.POP.BO.mdText.MSG_CODE_EXISTS, _title, l_Code));
                return false;
            }
            _values = l_Values;
            return true;
        }

        protected override bool SaveRecord(int action)
        {
            // Nothing is written on a ReadOnly card or after a failed check, and false is
            // returned.
            if (ReadOnly || !ReadProperties())
                return false;
            WriteValues();
            // The title is refreshed so it shows the code that was just saved.
            Text = string.Format("{0} : {1}", _title, Convert.ToString(_values[_fields[0].Column]));
            return true;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out one row per field, 30 pixels apart, starting at y 150. Non-flag fields get a
        /// label at x 23 and an editor at x 129. Flag fields get a check editor at x 129 and no
        /// label. Tab order follows field order, and each editor is named "txt" plus its column.
        /// The client height is the final top plus 20; with three fields that is 150 + 90 + 20 =
        /// 260.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            int l_Top = 150;
            int l_Tab = 0;
            foreach (Field l_Field in _fields)
            {
                Control l_Editor;
                if (l_Field.Kind == FieldKind.Flag)
                {
                    l_Editor = new UltraCheckEditor { Text = l_Field.Caption, Location = new System.Drawing.Point(129, l_Top), Size = new System.Drawing.Size(246, 20) };
                }
                else
                {
                    UltraLabel l_Label = new UltraLabel
                    {
                        AutoSize = true,
                        Location = new System.Drawing.Point(23, l_Top + 4),
                        Name = "lbl" + l_Field.Column,
                        Text = l_Field.Caption
                    };
                    this.Controls.Add(l_Label);
                    UltraTextEditor l_Text = new UltraTextEditor { Location = new System.Drawing.Point(129, l_Top), Size = new System.Drawing.Size(246, 21) };
                    if (l_Field.Kind == FieldKind.Text) l_Text.MaxLength = l_Field.MaxLength;
                    l_Editor = l_Text;
                }
                l_Editor.Name = "txt" + l_Field.Column;
                l_Editor.TabIndex = l_Tab++;
                _editors[l_Field.Column] = l_Editor;
                this.Controls.Add(l_Editor);
                l_Top += 30;
            }
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, l_Top + 20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = GetType().Name;
            this.Text = _title;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
