/*
 * Computes an item's stock, sales and margin figures from the host database and caches each result
 * set process-wide, keyed by connection string and item. The static table properties expose the
 * most recently loaded set. LoadGMROI must run before the properties hold figures: it resolves a
 * session from its owner, fetches or computes the DataSet under a lock, and swaps a copy into
 * _current. Compute runs every query on one open connection and skips the sales and order figures
 * when their tables are absent. AddField numbers and names each row. ClearCache empties only the
 * cache, so _current keeps showing the last loaded item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Gross margin return on inventory and the other performance figures of an item, as the item
    /// card shows them: ordering guidance, sales history and key figures (KPIFields), each a table of
    /// Name and Value rows, its orders (OrderHistory) and its key figures as one row (KPIData). The
    /// figures of an item are kept until ClearCache.
    /// </summary>
    public static class GMROI
    {
        #region Variables
        /// <summary>
        /// Holds one computed DataSet per connection string and item ID. It is also the lock object
        /// for every read and write of the cache.
        /// </summary>
        private static readonly Dictionary<string, DataSet> _cache = new Dictionary<string, DataSet>();
        /// <summary>
        /// Starts as an empty set with all five tables, so the properties return empty tables, not
        /// null, before any load.
        /// </summary>
        private static DataSet _current = CreateSet();
        #endregion

        #region Property
        /// <summary>Ordering guidance of the loaded item.</summary>
        public static DataTable OrderingGuidance
        {
            get { return _current.Tables["OrderingGuidance"]; }
        }

        /// <summary>Sales history of the loaded item.</summary>
        public static DataTable SalesHistory
        {
            get { return _current.Tables["SalesHistory"]; }
        }

        /// <summary>Orders of the loaded item, a row each by the columns the item card reads.</summary>
        public static DataTable OrderHistory
        {
            get { return _current.Tables["OrderHistory"]; }
        }

        /// <summary>Key figures of the loaded item.</summary>
        public static DataTable KPIFields
        {
            get { return _current.Tables["KPIFields"]; }
        }

        /// <summary>Key figures of the loaded item as one row, a column each by its caption, as the order card reads them.</summary>
        public static DataTable KPIData
        {
            get { return _current.Tables["KPIData"]; }
        }
        #endregion

        #region Methods
        /// <summary>Forgets the figures loaded so far.</summary>
        public static void ClearCache()
        {
            // Drops the cached sets but leaves _current as it is, so the properties keep returning
            // the last loaded item until LoadGMROI runs again.
            lock (_cache)
                _cache.Clear();
        }

        /// <summary>
        /// Loads the figures of the item (from the cache when loaded before) on the database of the
        /// owner: a session, or the business rule whose Session it is.
        /// </summary>
        public static void LoadGMROI(object owner, int itemID)
        {
            // A session owner is used directly; otherwise the session is read by reflection from a
            // public property named Session. A null owner, an owner without that property, or a
            // Session that is not a SessionRMS all end in the ArgumentException below.
            SessionRMS session = owner as SessionRMS;
            if (session == null && owner != null)
            {
                System.Reflection.PropertyInfo l_Prop = owner.GetType().GetProperty("Session");
                session = l_Prop == null ? null : l_Prop.GetValue(owner, null) as SessionRMS;
            }
            if (session == null)
                throw new ArgumentException("The owner has no session.", "owner");
            // The key includes the connection string, so items with the same ID on different
            // databases stay apart; item 42 on two databases gives two entries.
            string l_Key = session.ConnectionString + "|" + itemID;
            DataSet l_Set;
            // Compute runs inside the lock, so concurrent loads wait for each other instead of
            // computing the same item twice. If Compute throws, nothing is cached and the
            // exception reaches the caller.
            lock (_cache)
            {
                if (!_cache.TryGetValue(l_Key, out l_Set))
                {
                    l_Set = Compute(session.ConnectionString, itemID);
                    _cache[l_Key] = l_Set;
                }
            }
            // Each load hands out a copy, so edits made through the properties do not reach the
            // cached set. _current is a single static field, so every load changes what all
            // callers read next.
            _current = l_Set.Copy();
        }

        /// <summary>
        /// The three Name and Value tables get ID, FieldName, FieldCaption and Value columns.
        /// OrderHistory and KPIData start with no columns and take theirs from the merged query and
        /// the KPI captions.
        /// </summary>
        private static DataSet CreateSet()
        {
            DataSet l_Set = new DataSet("GMROI");
            foreach (string l_Name in new[] { "OrderingGuidance", "SalesHistory", "KPIFields" })
            {
                DataTable l_Table = l_Set.Tables.Add(l_Name);
                l_Table.Columns.Add("ID", typeof(int));
                l_Table.Columns.Add("FieldName", typeof(string));
                l_Table.Columns.Add("FieldCaption", typeof(string));
                l_Table.Columns.Add("Value", typeof(object));
            }
            l_Set.Tables.Add("OrderHistory");
            l_Set.Tables.Add("KPIData");
            return l_Set;
        }

        private static DataSet Compute(string connectionString, int itemID)
        {
            DataSet l_Set = CreateSet();
            using (SqlConnection l_Cn = new SqlConnection(connectionString))
            {
                l_Cn.Open();
                DataTable l_Item = SqlHelper.ExecuteDataset(l_Cn, CommandType.Text,
                    "SELECT * FROM Item WHERE ID = @ID", new SqlParameter("@ID", itemID)).Tables[0];
                // When no item row exists, l_Row stays null and is passed on to every Data.Dbl and
                // Data.Str read below.
                DataRow l_Row = l_Item.Rows.Count > 0 ? l_Item.Rows[0] : null;
                double l_OnHand = Data.Dbl(l_Row, "Quantity");
                double l_Committed = Data.Dbl(l_Row, "QuantityCommitted");
                double l_Cost = Data.Dbl(l_Row, "Cost");
                double l_Price = Data.Dbl(l_Row, "Price");

                // Slot i holds units and amount for the last l_Weeks[i] weeks counted back from
                // today. The windows 4, 8, 12 and 52 weeks reach back 28, 56, 84 and 364 days.
                double[] l_Sold = new double[4];
                double[] l_Sales = new double[4];
                int[] l_Weeks = { 4, 8, 12, 52 };
                // Without both sales tables the loop never runs and every window stays 0. That
                // zeroes weekly sales, margin and the turn figures below.
                bool l_HasSales = HasTable(l_Cn, "TransactionEntry") && HasTable(l_Cn, "Transaction");
                for (int i = 0; i < l_Weeks.Length && l_HasSales; i++)
                {
                    DataTable l_T = SqlHelper.ExecuteDataset(l_Cn, CommandType.Text,
                        "SELECT ISNULL(SUM(TE.Quantity), 0) AS Qty, ISNULL(SUM(TE.Quantity * TE.Price), 0) AS Amount "
                        + "FROM TransactionEntry TE INNER JOIN [Transaction] T ON T.TransactionNumber = TE.TransactionNumber "
                        + "WHERE TE.ItemID = @ID AND T.[Time] >= @From",
                        new SqlParameter("@ID", itemID), new SqlParameter("@From", DateTime.Today.AddDays(-7 * l_Weeks[i]))).Tables[0];
                    l_Sold[i] = Convert.ToDouble(l_T.Rows[0]["Qty"]);
                    l_Sales[i] = Convert.ToDouble(l_T.Rows[0]["Amount"]);
                }

                double l_OnOrder = 0, l_OnTransfer = 0;
                if (HasTable(l_Cn, "POD_OrderEntry"))
                {
                    // Open quantity per line is ordered minus received. Lines on DocType 0 orders
                    // count as on order; all other types count as on transfer. Only orders with
                    // Status below 4 count, which in OPT_ORDER_STATUS are Open through Shipped.
                    DataTable l_T = SqlHelper.ExecuteDataset(l_Cn, CommandType.Text,
                        "SELECT ISNULL(SUM(CASE WHEN O.DocType = 0 THEN E.Quantity - E.QtyReceived ELSE 0 END), 0) AS OnOrder, "
                        + "ISNULL(SUM(CASE WHEN O.DocType <> 0 THEN E.Quantity - E.QtyReceived ELSE 0 END), 0) AS OnTransfer "
                        + "FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID "
                        + "WHERE E.EntryID = @ID AND E.EntryType = 2 AND O.Status < 4",
                        new SqlParameter("@ID", itemID)).Tables[0];
                    l_OnOrder = Convert.ToDouble(l_T.Rows[0]["OnOrder"]);
                    l_OnTransfer = Convert.ToDouble(l_T.Rows[0]["OnTransfer"]);

                    // Fetches the ten most recent orders for the item, of any status, under the
                    // column aliases the item card reads. Last Received Date is the newest receipt
                    // posted against the whole order.
                    DataTable l_Hist = SqlHelper.ExecuteDataset(l_Cn, CommandType.Text,
                        "SELECT TOP 10 O.Number AS [PO Number], S.SupplierName AS [Supplier Name], E.Quantity AS [On Order], E.QtyReceived AS [Qty. Received], "
                        + "O.OrderDate AS [Last Ordered], E.UnitCost AS Cost, (SELECT MAX(R.DatePosted) FROM POD_Receipt R WHERE R.OrderID = O.ID) AS [Last Received Date], "
                        + "O.ID, O.DocType AS POType, O.SupplierID "
                        + "FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID LEFT JOIN Supplier S ON S.ID = O.SupplierID "
                        + "WHERE E.EntryID = @ID AND E.EntryType = 2 ORDER BY O.OrderDate DESC",
                        new SqlParameter("@ID", itemID)).Tables[0];
                    // Merging into the column-less OrderHistory brings in the query's columns
                    // along with its rows. Without the order tables it stays empty and has no
                    // columns.
                    l_Set.Tables["OrderHistory"].Merge(l_Hist);
                }

                // Weekly sales come from the 12-week window: 30 units sold gives 2.5 a week, and
                // 20 on hand then gives 8.0 weeks of cover. With no sales, cover is 0.
                double l_WeeklySale = l_Sold[2] / 12.0;
                double l_WeeksCover = l_WeeklySale > 0 ? Math.Round(l_OnHand / l_WeeklySale, 1) : 0;
                // Margin is 52-week sales minus 52-week units at today's cost: sales of 1000 for
                // 80 units at cost 10 gives 200. Inventory value is on-hand units at cost, so 20
                // at 10 is 200, and GMROI is 200 / 200 = 1.00.
                double l_Margin = l_Sales[3] - l_Sold[3] * l_Cost;
                double l_AvgInventory = l_OnHand * l_Cost;
                double l_Gmroi = l_AvgInventory > 0 ? Math.Round(l_Margin / l_AvgInventory, 2) : 0;

                DataTable g = l_Set.Tables["OrderingGuidance"];
                AddField(g, "Quantity on hand", l_OnHand);
                AddField(g, "Quantity committed", l_Committed);
                AddField(g, "Quantity available", l_OnHand - l_Committed);
                AddField(g, "Quantity on order", l_OnOrder);
                AddField(g, "Quantity on transfer", l_OnTransfer);
                AddField(g, "Reorder point", Data.Dbl(l_Row, "ReorderPoint"));
                AddField(g, "Restock level", Data.Dbl(l_Row, "RestockLevel"));
                AddField(g, "Average weekly sales", Math.Round(l_WeeklySale, 2));
                AddField(g, "Weeks of cover", l_WeeksCover);
                // Tops up to the restock level from what is available plus on order, never below
                // 0. Restock 50 with 20 on hand, 5 committed and 10 on order gives 50 - 25 = 25.
                AddField(g, "Suggested order", Math.Max(0, Data.Dbl(l_Row, "RestockLevel") - (l_OnHand - l_Committed + l_OnOrder)));
                AddField(g, "Sold last 4 weeks", l_Sold[0]);
                AddField(g, "Sold last 12 weeks", l_Sold[2]);
                AddField(g, "Cost", l_Cost);
                AddField(g, "Last received", Data.Str(l_Row, "LastReceived"));
                AddField(g, "Last sold", Data.Str(l_Row, "LastSold"));
                AddField(g, "GMROI", l_Gmroi);
                AddField(g, "Price", l_Price);
                AddField(g, "Inventory value", Math.Round(l_AvgInventory, 2));
                // Last: the item card writes its last cost row into the item's last cost, so it stays the item's own.
                AddField(g, "Last cost", Data.Dbl(l_Row, "LastCost"));

                DataTable s = l_Set.Tables["SalesHistory"];
                for (int i = 0; i < l_Weeks.Length; i++)
                    AddField(s, "Units sold last " + l_Weeks[i] + " weeks", l_Sold[i]);
                AddField(s, "Units on hand", l_OnHand);
                AddField(s, "Units on order", l_OnOrder);
                AddField(s, "Units committed", l_Committed);
                AddField(s, "Units available", l_OnHand - l_Committed);
                for (int i = 0; i < l_Weeks.Length; i++)
                    AddField(s, "Sales last " + l_Weeks[i] + " weeks", Math.Round(l_Sales[i], 2));
                AddField(s, "Margin last 52 weeks", Math.Round(l_Margin, 2));
                // Amounts up to here from row 8 on; row 14, the margin in percent, is not one.
                AddField(s, "Average price last 52 weeks", l_Sold[3] > 0 ? Math.Round(l_Sales[3] / l_Sold[3], 2) : 0);
                AddField(s, "Margin %", l_Sales[3] > 0 ? Math.Round(100 * l_Margin / l_Sales[3], 1) : 0);

                DataTable k = l_Set.Tables["KPIFields"];
                AddField(k, "GMROI", l_Gmroi);
                AddField(k, "GMROI%", l_Gmroi);
                AddField(k, "Profit Margin", Math.Round(l_Margin, 2));
                // This is a fraction to four places, unlike Margin % in the sales history: a
                // margin of 200 on sales of 1000 reads 0.2 here but 20.0 there.
                AddField(k, "Profit Margin%", l_Sales[3] > 0 ? Math.Round(l_Margin / l_Sales[3], 4) : 0);
                // 80 units sold at cost 10 over 20 on hand at cost 10 gives 800 / 200 = 4.00. Each
                // turn figure is 0 when its divisor is 0.
                AddField(k, "InventoryTurnsByCost", l_AvgInventory > 0 ? Math.Round(l_Sold[3] * l_Cost / l_AvgInventory, 2) : 0);
                AddField(k, "InventoryTurnsByQty", l_OnHand > 0 ? Math.Round(l_Sold[3] / l_OnHand, 2) : 0);
                // Adds one double column per KPI caption in row order, then a single row whose
                // values follow that same order, so columns and values line up by position.
                // Captions must stay unique, or adding the column throws.
                foreach (DataRow r in k.Rows)
                    l_Set.Tables["KPIData"].Columns.Add((string)r["FieldCaption"], typeof(double));
                l_Set.Tables["KPIData"].Rows.Add(k.Rows.Cast<DataRow>().Select(r => r["Value"]).ToArray());
            }
            return l_Set;
        }

        /// <summary>The field names the cards look rows up by, for the captions that have one.</summary>
        private static readonly Dictionary<string, string> FIELD_NAMES = new Dictionary<string, string>
        {
            { "Quantity on hand", "Quantity" }, { "Quantity committed", "Committed" }, { "Quantity available", "Available" }, { "Quantity on order", "On Order" },
            { "Reorder point", "ReorderPoint" }, { "Restock level", "RestockLevel" }, { "GMROI%", "GMROIPercent" },
            { "Profit Margin%", "ProfitMarginPercent" }, { "InventoryTurnsByCost", "InvTurnsByCost" },
        };

        /// <summary>Adds a row (ID, field name, caption, value); the field name is the caption's letters and digits unless named above.</summary>
        private static void AddField(DataTable table, string caption, object value)
        {
            string l_Name;
            // Captions not listed in FIELD_NAMES are reduced to their letters and digits: "Weeks
            // of cover" becomes "Weeksofcover" and "Margin %" becomes "Margin".
            if (!FIELD_NAMES.TryGetValue(caption, out l_Name))
                l_Name = new string(caption.Where(char.IsLetterOrDigit).ToArray());
            // IDs run from 1 in insertion order within each table, so reordering the AddField
            // calls renumbers the rows.
            table.Rows.Add(table.Rows.Count + 1, l_Name, caption, value);
        }

        private static bool HasTable(SqlConnection connection, string table)
        {
            // Looks the name up in INFORMATION_SCHEMA.TABLES of the connection's database. There
            // is no schema filter, so a table or view of that name in any schema counts.
            using (SqlCommand l_Cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @T", connection))
            {
                l_Cmd.Parameters.AddWithValue("@T", table);
                return Convert.ToInt32(l_Cmd.ExecuteScalar()) > 0;
            }
        }
        #endregion
    }
}
