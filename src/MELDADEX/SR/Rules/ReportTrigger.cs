/*
 * Builds a parameterised SELECT from a fixed table of store report definitions and the caller's
 * filter. It runs the query on a fresh connection and hands the rows to a list report, which is
 * either exported to a file or shown in a modal viewer. SetReportType stores the chosen definition
 * in _report. TriggerReport uses that choice, or its key argument when nothing is chosen, then
 * fills LastData and clears the choice; Show then builds the report. The definitions are static
 * and shared by every instance, so they must not be changed at run time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using PerpetuumSoft.Reporting.Components;

namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// Runs a store report by key ("IMH" item movement history, "IQL" item quantities, "ISL" item
    /// suppliers, "IAL" aliases, "OIL" offline inventory) with the filter the calling form passes,
    /// and shows its rows in the report viewer (whose "E-mail" tool passes the report on as a PDF).
    /// </summary>
    public class ReportTrigger
    {
        #region Variable declarations
        private readonly Session _session;
        /// <summary>
        /// Set by SetReportType and cleared by every TriggerReport run that completes its query, so
        /// a choice holds for one run only. A query that throws leaves the choice set.
        /// </summary>
        private StoreReport _report;
        #endregion

        #region Nested types
        /// <summary>
        /// The text in Select, From and OrderBy is pasted into the query as it stands, so each must
        /// be valid SQL on its own.
        /// </summary>
        private class StoreReport
        {
            public string Title;
            public string Select;
            public string From;
            public string OrderBy;
            // Field name of a filter → condition with "{0}" for the parameter.
            public Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keys are matched without regard to case, so "imh" selects the same report as "IMH".
        /// </summary>
        private static readonly Dictionary<string, StoreReport> REPORTS = new Dictionary<string, StoreReport>(StringComparer.OrdinalIgnoreCase)
        {
            {
                "IMH", new StoreReport
                {
                    Title = "Item Movement History",
                    Select = "A.[Date] AS Date, I.ItemLookupCode AS ItemLookupCode, I.Description AS Description, A.Type AS Type, A.TransactionNumber AS TransactionNumber, A.PONumber AS PONumber, A.Quantity AS Quantity, A.CashierName AS CashierName, A.ReasonCode AS ReasonCode",
                    From = "POH_ItemMovement A INNER JOIN Item I ON I.ID = A.ItemID",
                    OrderBy = "A.[Date], I.ItemLookupCode",
                    Fields =
                    {
                        { "ItemLookupCode", "I.ItemLookupCode = {0}" },
                        { "DateTransferred", "A.[Date] >= {0}" },
                        { "Date", "A.[Date] >= {0}" },
                        { "Description", "I.Description LIKE '%' + {0} + '%'" }
                    }
                }
            },
            {
                "IQL", new StoreReport
                {
                    Title = "Item Quantity List",
                    Select = "I.ItemLookupCode AS ItemLookupCode, I.Description AS Description, I.Quantity AS Quantity, I.QuantityCommitted AS QuantityCommitted, I.ReorderPoint AS ReorderPoint, I.RestockLevel AS RestockLevel",
                    From = "Item I",
                    OrderBy = "I.ItemLookupCode",
                    Fields = { { "ItemLookupCode", "I.ItemLookupCode = {0}" }, { "Inactive", "I.Inactive = {0}" } }
                }
            },
            {
                "ISL", new StoreReport
                {
                    Title = "Item Supplier List",
                    Select = "I.ItemLookupCode AS ItemLookupCode, I.Description AS Description, S.Code AS SupplierCode, S.SupplierName AS SupplierName, L.ReorderNumber AS ReorderNumber, L.Cost AS Cost",
                    From = "SupplierList L INNER JOIN Item I ON I.ID = L.ItemID INNER JOIN Supplier S ON S.ID = L.SupplierID",
                    OrderBy = "I.ItemLookupCode, S.Code",
                    Fields = { { "ItemLookupCode", "I.ItemLookupCode = {0}" }, { "SupplierCode", "S.Code = {0}" } }
                }
            },
            {
                "IAL", new StoreReport
                {
                    Title = "Item Alias List",
                    Select = "I.ItemLookupCode AS ItemLookupCode, I.Description AS Description, A.Alias AS Alias",
                    From = "Alias A INNER JOIN Item I ON I.ID = A.ItemID",
                    OrderBy = "I.ItemLookupCode, A.Alias",
                    Fields = { { "ItemLookupCode", "I.ItemLookupCode = {0}" } }
                }
            },
            {
                "OIL", new StoreReport
                {
                    Title = "Offline Inventory List",
                    Select = "O.[Date] AS Date, I.ItemLookupCode AS ItemLookupCode, I.Description AS Description, O.Quantity AS Quantity",
                    From = "InventoryOffline O INNER JOIN Item I ON I.ID = O.ItemID",
                    OrderBy = "O.[Date], I.ItemLookupCode",
                    Fields = { { "ItemLookupCode", "I.ItemLookupCode = {0}" }, { "Date", "O.[Date] >= {0}" } }
                }
            }
        };
        #endregion

        #region Constructor
        /// <summary>
        /// The session supplies the connection string, the viewer's owner form and the handlers
        /// that the E-mail tool calls.
        /// </summary>
        internal ReportTrigger(Session session)
        {
            _session = session;
        }
        #endregion

        #region Properties
        /// <summary>The rows of the last report run.</summary>
        public DataTable LastData { get; private set; }

        /// <summary>
        /// When set, TriggerReport writes the report to this file (PDF or CSV by its extension)
        /// instead of showing it.
        /// </summary>
        public string ExportFile { get; set; }
        #endregion

        #region Public methods
        /// <summary>Chooses the report the next TriggerReport runs.</summary>
        /// <returns>False for a key that is no store report.</returns>
        public bool SetReportType(string key)
        {
            StoreReport l_Report;
            // A null or unknown key returns false and also clears any earlier choice.
            _report = key != null && REPORTS.TryGetValue(key, out l_Report) ? l_Report : null;
            return _report != null;
        }

        /// <summary>
        /// Runs the chosen report (or that of <paramref name="key"/> when none is chosen) with a
        /// filter: each entry is "Caption;FieldName" → value; fields the report does not know are
        /// left out. Dates are given as month/day/year.
        /// </summary>
        /// <returns>True when the report found rows and was shown.</returns>
        public bool TriggerReport(string key, Dictionary<string, string> filterExpression)
        {
            // An earlier SetReportType choice takes precedence, so key is read only when nothing
            // is chosen.
            if (_report == null && !SetReportType(key)) return false;
            StoreReport l_Report = _report;

            List<string> l_Where = new List<string>();
            List<SqlParameter> l_Params = new List<SqlParameter>();
            if (filterExpression != null)
            {
                foreach (KeyValuePair<string, string> l_Filter in filterExpression)
                {
                    // Only the text after the first semicolon names the field, trimmed; a key
                    // without a semicolon is itself the field. Example: "Item code;ItemLookupCode"
                    // gives ItemLookupCode.
                    string l_Field = l_Filter.Key.Contains(";") ? l_Filter.Key.Substring(l_Filter.Key.IndexOf(';') + 1).Trim() : l_Filter.Key.Trim();
                    string l_Condition;
                    // Empty values, and fields the chosen report lacks, are dropped without error,
                    // so one filter can be shared between reports.
                    if (string.IsNullOrEmpty(l_Filter.Value) || !l_Report.Fields.TryGetValue(l_Field, out l_Condition)) continue;
                    // Parameters are numbered by accepted filters only. Example: for IMH,
                    // {"Code;ItemLookupCode": "A1", "Text;Description": "red"} gives
                    // I.ItemLookupCode = @p0 AND I.Description LIKE '%' + @p1 + '%'. The values
                    // stay in parameters and never enter the SQL text. In IMH, passing both
                    // DateTransferred and Date adds the same lower bound twice.
                    string l_Name = "@p" + l_Params.Count;
                    l_Where.Add(string.Format(l_Condition, l_Name));
                    l_Params.Add(new SqlParameter(l_Name, ToValue(l_Condition, l_Filter.Value)));
                }
            }

            // Conditions are joined with AND. With no conditions, every row of the FROM clause is
            // returned, sorted by the ORDER BY.
            string l_Sql = "SELECT " + l_Report.Select + " FROM " + l_Report.From
                + (l_Where.Count > 0 ? " WHERE " + string.Join(" AND ", l_Where) : string.Empty)
                + " ORDER BY " + l_Report.OrderBy;
            DataTable l_Data = new DataTable("Data");
            // Uses a separate connection built from the session's connection string, so the query
            // runs outside any transaction open on the session's connection. SqlDataAdapter.Fill
            // opens and closes this connection itself.
            using (SqlConnection l_Cn = new SqlConnection(_session.Database.m_objConnection.ConnectionString))
            using (SqlCommand l_Cmd = new SqlCommand(l_Sql, l_Cn))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
            {
                l_Cmd.Parameters.AddRange(l_Params.ToArray());
                l_Da.Fill(l_Data);
            }
            // LastData is set even when no rows were found, and before the choice is cleared.
            LastData = l_Data;
            _report = null;
            // With no rows, nothing is shown or exported and false is returned.
            if (l_Data.Rows.Count == 0) return false;

            // True is returned after an export to ExportFile as well as after the viewer closes.
            Show(l_Report.Title, l_Data);
            return true;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Only conditions on a [Date] column get a DateTime, and the invariant culture reads dates
        /// as month/day/year. Text that does not parse, and every other value, is passed on as a
        /// string.
        /// </summary>
        private static object ToValue(string condition, string text)
        {
            if (condition.Contains("[Date]"))
            {
                DateTime l_Date;
                if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_Date)) return l_Date;
            }
            return text;
        }

        private void Show(string title, DataTable data)
        {
            // The template file sits in the temp folder under a name made from the title without
            // spaces, so each run of a report overwrites the previous run's file.
            string l_File = Path.Combine(Path.GetTempPath(), "POP_" + title.Replace(" ", string.Empty) + ".rst");
            // Each column is listed with its own name as the caption, in the order of the SELECT
            // list.
            List<KeyValuePair<string, string>> l_Columns = data.Columns.Cast<DataColumn>()
                .Select(c => new KeyValuePair<string, string>(c.ColumnName, c.ColumnName)).ToList();
            ReportManager l_Manager = new ReportManager();
            l_Manager.DataSources.Add(ReportTemplate.DATA_SOURCE, data);
            l_Manager.OwnerForm = _session.ParentForm;
            FileReportSlot l_Slot = new FileReportSlot { FilePath = l_File, ReportName = title };
            l_Manager.Reports.Add(l_Slot);
            // The template is saved before either the export or the viewer reads the slot's file.
            l_Slot.SaveReport(ReportTemplate.List(title, l_Columns, data));

            // With ExportFile set, no viewer opens. The setting stays in force for later runs
            // until it is cleared.
            if (!string.IsNullOrEmpty(ExportFile))
            {
                l_Slot.Export(ExportFile);
                return;
            }
            using (frmReport l_View = new frmReport(l_Slot))
            {
                l_View.Text = title;
                // "E-mail" hands the report as a PDF file to the session's handlers.
                l_View.AddTool("E-mail", () =>
                {
                    // The PDF file name has no "POP_" prefix. Each use of the tool for the same
                    // title overwrites the same file.
                    string l_Pdf = Path.Combine(Path.GetTempPath(), title.Replace(" ", string.Empty) + ".pdf");
                    l_Slot.Export(l_Pdf);
                    _session.OnActionPerformed(new ToolButtonEventArgs("email", l_Pdf));
                });
                l_View.RRRefresh();
                l_View.ShowDialog(_session.ParentForm);
            }
        }
        #endregion
    }
}
