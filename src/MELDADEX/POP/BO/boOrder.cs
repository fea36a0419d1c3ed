/*
 * Holds one purchase or transfer order in a DataSet: a header table plus item-line and charge-line
 * tables, each tied to the header's ID by a cascading relation. A borOrder wraps the header row
 * and is exposed as Current. Init starts a blank order; InitCopy loads a saved order through Load
 * and then rebuilds it as a new, unsaved one. Load reads POD_Order and splits POD_OrderEntry into
 * items and charges by entry type. It fills a fresh set, hands it to Reset, wraps the header row,
 * computes totals and accepts changes last, so a freshly loaded order has no pending edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A purchase order, transfer-in or transfer-out order with its item lines and charges
    /// (tables POD_Order and POD_OrderEntry). Saving, status changes and the delivery post each
    /// run in one transaction; a delivery post writes a receipt (POD_Receipt) and books the
    /// received quantities and costs into the host's Item table.
    /// </summary>
    public partial class boOrder : boBase
    {
        #region Constants

        /// <summary>Header table of the storage.</summary>
        public const string TBL_ORDER = "Order";
        /// <summary>Item line table of the storage.</summary>
        public const string TBL_ITEM = "OrderEntry";
        /// <summary>Charge line table of the storage.</summary>
        public const string TBL_CHARGE = "OrderCharge";
        /// <summary>Relation header → item lines (the grid's data member "Order.ItemEntry").</summary>
        public const string REL_ITEM = "ItemEntry";
        /// <summary>Relation header → charge lines (the grid's data member "Order.ChargeEntry").</summary>
        public const string REL_CHARGE = "ChargeEntry";

        #endregion

        #region Variables

        /// <summary>
        /// Wraps the header row of the storage; it is set to null first and then rebuilt by Init,
        /// InitCopy and each successful Load.
        /// </summary>
        private borOrder _current;
        /// <summary>
        /// Only Load changes it, to the mode it is given; Init resets it to Normal, and InitCopy
        /// loads with Normal.
        /// </summary>
        private boOrderEditMode _editMode = boOrderEditMode.Normal;
        /// <summary>
        /// Load takes this from the stored header value; Clone carries it over.
        /// </summary>
        private bool _viewInLocalCurrency;

        #endregion

        #region Events

        /// <summary>Raised after a delivery post wrote a receipt.</summary>
        public event Action<boReceipt> onOrderReceived;

        #endregion

        /// <summary>
        /// Creates an empty order object.
        /// </summary>
        public boOrder(BusinessRule brule) : base(brule)
        {
            // The cards bind their grids to the storage once, when they are built (under a
            // header row, which the bindings of the line tables need).
            _storage = CreateStorage();
            // A placeholder header row with ID 0 gives the line tables' relations a parent for the
            // cards to bind under.
            DataRow l_Header = _storage.Tables[TBL_ORDER].NewRow();
            l_Header["ID"] = 0;
            _storage.Tables[TBL_ORDER].Rows.Add(l_Header);
            // Without this the placeholder row would stay in the Added state and count as a
            // pending change.
            _storage.AcceptChanges();
        }

        #region Properties

        /// <summary>The loaded order (null before Init/Load).</summary>
        public borOrder Current { get { return _current; } }

        /// <summary>How the order was opened.</summary>
        public boOrderEditMode EditMode { get { return _editMode; } }

        /// <summary>Amounts of a foreign-currency order are shown in local currency.</summary>
        public bool ViewInLocalCurrency
        {
            get { return _viewInLocalCurrency; }
            set { _viewInLocalCurrency = value; }
        }

        /// <summary>Set by the cards before a save: header values were set through properties.</summary>
        public bool SetProperty { get; set; }

        /// <summary>The store that saves the order.</summary>
        public int StoreId { get; set; }

        /// <summary>True when an order line comes from an offline inventory record.</summary>
        public bool CheckInvOffRefExit
        {
            get
            {
                // False when no order is loaded or it has no lines; otherwise true as soon as one
                // item line has a non-zero InventoryOfflineID.
                return _current != null && _current.Items.Cast<borOrderItemEntry>().Any(e => e.InventoryOfflineID != 0);
            }
        }

        /// <summary>Units of measure, by ID.</summary>
        public horBaseUOMList BaseUOM
        {
            // Read through to the shared rule on every call; nothing is cached here.
            get { return BRule.Shared.BaseUOM; }
        }

        #endregion

        #region Storage

        /// <summary>
        /// Builds the empty storage: header, item lines, charges and their relations.
        /// </summary>
        private DataSet CreateStorage()
        {
            DataSet ds = new DataSet("Order");
            // The header table holds the order's own fields plus the code and name columns that
            // Load fills from its joins.
            DataTable h = ds.Tables.Add(TBL_ORDER);
            Col(h, "ID", typeof(int), 0);
            Col(h, "Number", typeof(string), "");
            Col(h, "DocType", typeof(int), 0);
            Col(h, "DocSource", typeof(int), 0);
            Col(h, "DocOption", typeof(int), 0);
            Col(h, "Status", typeof(int), 0);
            Col(h, "DelStatus", typeof(int), 0);
            Col(h, "InvStatus", typeof(int), 0);
            Col(h, "SupplierID", typeof(int), 0);
            Col(h, "SupplierCode", typeof(string), "");
            Col(h, "SupplierName", typeof(string), "");
            Col(h, "PurchaserID", typeof(int), 0);
            Col(h, "PurchaserCode", typeof(string), "");
            Col(h, "PurchaserName", typeof(string), "");
            Col(h, "PayTermID", typeof(int), 0);
            Col(h, "PayTermCode", typeof(string), "");
            Col(h, "PayTermName", typeof(string), "");
            Col(h, "ShipViaID", typeof(int), 0);
            Col(h, "ShipViaCode", typeof(string), "");
            Col(h, "ShipViaName", typeof(string), "");
            Col(h, "LocationType", typeof(int), 0);
            Col(h, "LocationID", typeof(int), 0);
            Col(h, "LocationCode", typeof(string), "");
            Col(h, "ShipToID", typeof(int), 0);
            Col(h, "CustomerID", typeof(int), 0);
            Col(h, "StoreID", typeof(int), 0);
            Col(h, "OtherStoreID", typeof(int), 0);
            Col(h, "RmsID", typeof(int), 0);
            Col(h, "CurrencyID", typeof(int), 0);
            Col(h, "CurrencyCode", typeof(string), "");
            Col(h, "ExchangeRate", typeof(double), 1d);
            Col(h, "SupplierDocNo", typeof(string), "");
            Col(h, "Reference", typeof(string), "");
            Col(h, "Requisitioner", typeof(string), "");
            Col(h, "AddrTo", typeof(string), "");
            Col(h, "ShipTo", typeof(string), "");
            Col(h, "FOBPoint", typeof(string), "");
            Col(h, "Freight", typeof(string), "");
            Col(h, "Comment", typeof(string), "");
            Col(h, "PostingComment", typeof(string), "");
            Col(h, "SupplierDelNo", typeof(string), "");
            Col(h, "SupplierDelDate", typeof(DateTime), null);
            Col(h, "InvDiscMode", typeof(int), 0);
            Col(h, "InvDiscValue", typeof(double), 0d);
            Col(h, "TotalAmount", typeof(decimal), 0m);
            Col(h, "TotalTax", typeof(decimal), 0m);
            Col(h, "DatePlaced", typeof(DateTime), null);
            Col(h, "OrderDate", typeof(DateTime), DateTime.Today);
            Col(h, "RequiredDate", typeof(DateTime), DateTime.Today);
            Col(h, "DateCreated", typeof(DateTime), DateTime.Now);
            Col(h, "ViewLocalCurrency", typeof(bool), false);
            Col(h, "MatrixLayout", typeof(bool), false);
            Col(h, "CostDistribution", typeof(int), 0);
            // The key on ID is what the two relations below use to find an order's lines; new
            // orders use ID 0.
            h.PrimaryKey = new[] { h.Columns["ID"] };

            // Item lines get the columns shared with charges plus item-only ones such as UOM,
            // discount, receiving and host stock figures.
            DataTable i = ds.Tables.Add(TBL_ITEM);
            AddEntryColumns(i);
            Col(i, "MatrixID", typeof(int), 0);
            Col(i, "ItemType", typeof(int), 0);
            Col(i, "UOMID", typeof(int), 0);
            Col(i, "UOMCode", typeof(string), "");
            Col(i, "LineDiscRate", typeof(double), 0d);
            Col(i, "QtyToReceive", typeof(double), 0d);
            Col(i, "ExtendedCostToPost", typeof(decimal), 0m);
            Col(i, "BIDPrice", typeof(bool), false);
            Col(i, "RmsID", typeof(int), 0);
            Col(i, "InventoryOfflineID", typeof(int), 0);
            Col(i, "LandedCost", typeof(decimal), 0m);
            Col(i, "Charges", typeof(decimal), 0m);
            Col(i, "Ext.Charges", typeof(decimal), 0m);
            Col(i, "Ext.LandedCost", typeof(decimal), 0m);
            Col(i, "NewPrice", typeof(double), 0d);
            Col(i, "DepartmentName", typeof(string), "");
            Col(i, "CategoryName", typeof(string), "");
            Col(i, "Price", typeof(decimal), 0m);
            // The quantity still on order, as the line export shows it.
            i.Columns.Add("OnOrder", typeof(double), "Quantity - QtyReceived");
            // The unit cost net of the line discount, as the card's grid and the line export show it.
            i.Columns.Add("UnitAmount", typeof(decimal), "UnitCost * (1 - LineDiscRate / 100)");
            Col(i, "WholeNumber", typeof(bool), false);
            Col(i, "Inactive", typeof(bool), false);
            Col(i, "SerialNumberCount", typeof(int), 0);
            Col(i, "ItemQtyOnHand", typeof(double), 0d);
            Col(i, "ItemQtyCommitted", typeof(double), 0d);
            Col(i, "ItemReorderPoint", typeof(double), 0d);
            Col(i, "ItemRestockLevel", typeof(double), 0d);

            // Charge lines have only the shared entry columns, so item-only columns such as
            // QtyToReceive do not exist here.
            DataTable c = ds.Tables.Add(TBL_CHARGE);
            AddEntryColumns(c);

            // The last argument creates foreign-key constraints, so every line's OrderID must
            // match a header ID in the set.
            ds.Relations.Add(REL_ITEM, h.Columns["ID"], i.Columns["OrderID"], true);
            ds.Relations.Add(REL_CHARGE, h.Columns["ID"], c.Columns["OrderID"], true);
            // With Cascade, a change of the header's ID is carried into each child row; for
            // example, header ID 0 becoming 1234 turns every line's OrderID 0 into 1234.
            ds.Relations[REL_ITEM].ChildKeyConstraint.UpdateRule = Rule.Cascade;
            ds.Relations[REL_CHARGE].ChildKeyConstraint.UpdateRule = Rule.Cascade;
            return ds;
        }

        /// <summary>
        /// Lines added in memory get negative temporary keys -1, -2, -3 … from this seed and step.
        /// </summary>
        private static void AddEntryColumns(DataTable t)
        {
            DataColumn id = Col(t, "ID", typeof(int), null);
            id.AutoIncrement = true;
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
            t.PrimaryKey = new[] { id };
            // Links the line to its header through the relations built in CreateStorage.
            Col(t, "OrderID", typeof(int), 0);
            Col(t, "LineNumber", typeof(int), 0);
            Col(t, "EntryType", typeof(int), 0);
            Col(t, "EntryID", typeof(int), 0);
            Col(t, "EntryCode", typeof(string), "");
            Col(t, "Description", typeof(string), "");
            Col(t, "Comment", typeof(string), "");
            Col(t, "OrderNumber", typeof(string), "");
            Col(t, "Quantity", typeof(double), 0d);
            Col(t, "QtyReceived", typeof(double), 0d);
            Col(t, "QtyInvoiced", typeof(double), 0d);
            Col(t, "UnitCost", typeof(decimal), 0m);
            Col(t, "ExtendedCost", typeof(decimal), 0m);
            Col(t, "ItemTaxID", typeof(int), 0);
            Col(t, "ItemTaxCode", typeof(string), "");
            Col(t, "TaxRate", typeof(double), 0d);
        }

        #endregion

        #region Init / Load

        /// <summary>
        /// Starts a new order of a type. <paramref name="newNumber"/> gives it the next number of
        /// its type at once (otherwise the number is taken when it is saved).
        /// </summary>
        public bool Init(PurchaseOrderType docType, bool checkInvOffline, bool newNumber)
        {
            // The old order is dropped before the new header row is added.
            _current = null;
            Reset(null);
            _editMode = boOrderEditMode.Normal;
            DataRow r = _storage.Tables[TBL_ORDER].NewRow();
            r["ID"] = 0;
            r["DocType"] = (int)docType;
            r["Status"] = (int)POAndTransferOrderStatus.Open;
            r["DelStatus"] = (int)POAndTransferOrderDeliveryStatus.Open;
            // StoreOf picks the explicit StoreId, else the session's store, else 0.
            r["StoreID"] = StoreOf();
            r["OrderDate"] = DateTime.Today;
            r["RequiredDate"] = DateTime.Today;
            r["DateCreated"] = DateTime.Now;
            _storage.Tables[TBL_ORDER].Rows.Add(r);
            // Wrapping happens before numbering, so the order exists even when no number is
            // requested.
            _current = new borOrder(r, this);
            if (newNumber)
            {
                // A connection is opened only when a number is wanted now; PeekNumber gets the
                // number mask of the document type.
                using (SqlConnection cn = OpenConnection())
                    r["Number"] = BRule.Configuration.PeekNumber(cn, BusinessRule.MaskTypeOf(docType));
            }
            return true;
        }

        /// <summary>
        /// Starts a new order as a copy of a saved one (same type, header and lines, no quantities
        /// received).
        /// </summary>
        public bool InitCopy(int id)
        {
            // The saved order is loaded first, and Copy snapshots it, structure and data, before
            // Reset(null) discards the loaded storage.
            if (!Load(id, boOrderEditMode.Normal))
                return false;
            DataSet src = _storage.Copy();
            _current = null;
            Reset(null);
            DataRow h = _storage.Tables[TBL_ORDER].NewRow();
            // ItemArray copies every header value (supplier, currency, addresses and so on); the
            // lines below reset only identity, status and dates.
            h.ItemArray = src.Tables[TBL_ORDER].Rows[0].ItemArray;
            h["ID"] = 0;
            h["Number"] = "";
            h["Status"] = (int)POAndTransferOrderStatus.Open;
            h["DelStatus"] = (int)POAndTransferOrderDeliveryStatus.Open;
            h["InvStatus"] = (int)InvoiceStatus.Active;
            h["DatePlaced"] = DBNull.Value;
            h["DateCreated"] = DateTime.Now;
            _storage.Tables[TBL_ORDER].Rows.Add(h);
            foreach (string t in new[] { TBL_ITEM, TBL_CHARGE })
            {
                foreach (DataRow s in src.Tables[t].Rows)
                {
                    DataRow n = _storage.Tables[t].NewRow();
                    foreach (DataColumn dc in src.Tables[t].Columns)
                        if (dc.ColumnName != "ID" && dc.Expression.Length == 0) n[dc.ColumnName] = s[dc];
                    // Points every copied line at the new header, whose ID is 0.
                    n["OrderID"] = 0;
                    n["QtyReceived"] = 0d;
                    n["QtyInvoiced"] = 0d;
                    // These columns exist only in the item table; writing them to a charge row
                    // would fail.
                    if (t == TBL_ITEM) { n["QtyToReceive"] = 0d; n["RmsID"] = 0; n["InventoryOfflineID"] = 0; }
                    _storage.Tables[t].Rows.Add(n);
                }
            }
            // The copy comes back unchanged: the card marks its lines Added.
            _storage.AcceptChanges();
            _current = new borOrder(h, this);
            // Totals are computed from the copied lines, since the stored totals were copied along
            // with the header.
            _current.CalcTotal();
            return true;
        }

        /// <summary>Loads a saved order for editing.</summary>
        public bool Load(int id)
        {
            // A plain load opens the order in Normal mode.
            return Load(id, boOrderEditMode.Normal);
        }

        /// <summary>Loads a saved order by its number.</summary>
        public bool Load(string number, boOrderEditMode mode)
        {
            using (SqlConnection cn = OpenConnection())
            {
                // A missing number yields a null scalar and so false; a null number is searched as
                // an empty string.
                object id = Scalar(cn, null, "SELECT ID FROM POD_Order WHERE Number = @Number", P("@Number", number ?? ""));
                if (id == null)
                    return false;
                return Load(Convert.ToInt32(id), mode);
            }
        }

        /// <summary>Loads a saved order in an edit mode.</summary>
        public bool Load(int id, boOrderEditMode mode)
        {
            // The connection lives only for this load; no transaction is used.
            using (SqlConnection cn = OpenConnection())
                return Load(cn, null, id, mode);
        }

        /// <summary>
        /// Everything is filled into a new set, so a missing order returns false before Reset and
        /// leaves the current storage as it was.
        /// </summary>
        internal bool Load(SqlConnection cn, SqlTransaction trn, int id, boOrderEditMode mode)
        {
            DataSet ds = CreateStorage();
            // LEFT JOINs keep the header even when a supplier, purchaser, term, ship-via or
            // currency row is missing; those codes just stay empty.
            Fill(cn, trn, ds.Tables[TBL_ORDER],
                "SELECT A.*, S.Code AS SupplierCode, S.SupplierName, P.Code AS PurchaserCode, P.Name AS PurchaserName, " +
                "T.Code AS PayTermCode, T.Name AS PayTermName, V.Code AS ShipViaCode, V.Name AS ShipViaName, C.Code AS CurrencyCode " +
                "FROM POD_Order A LEFT JOIN Supplier S ON S.ID = A.SupplierID LEFT JOIN POA_Purchaser P ON P.ID = A.PurchaserID " +
                "LEFT JOIN POA_PayTerm T ON T.ID = A.PayTermID LEFT JOIN POA_ShipVia V ON V.ID = A.ShipViaID " +
                "LEFT JOIN Currency C ON C.ID = A.CurrencyID WHERE A.ID = @ID", P("@ID", id));
            if (ds.Tables[TBL_ORDER].Rows.Count == 0)
                return false;
            // Item lines are entries whose type is not a charge type, ordered by LineNumber, then
            // ID, with item master data joined in for codes, stock and prices.
            Fill(cn, trn, ds.Tables[TBL_ITEM],
                "SELECT E.*, I.ItemLookupCode AS EntryCode, I.ItemType, I.SerialNumberCount, I.Inactive, I.Quantity AS ItemQtyOnHand, " +
                "I.QuantityCommitted AS ItemQtyCommitted, I.ReorderPoint AS ItemReorderPoint, I.RestockLevel AS ItemRestockLevel, " +
                "U.Code AS UOMCode, X.Code AS ItemTaxCode, D.Name AS DepartmentName, G.Name AS CategoryName, I.Price " +
                "FROM POD_OrderEntry E LEFT JOIN Item I ON I.ID = E.EntryID " +
                "LEFT JOIN POA_UOM U ON U.ID = E.UOMID LEFT JOIN ItemTax X ON X.ID = E.ItemTaxID " +
                "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category G ON G.ID = I.CategoryID " +
                "WHERE E.OrderID = @ID AND E.EntryType NOT IN (" + ChargeTypeList() + ") ORDER BY E.LineNumber, E.ID", P("@ID", id));
            // Charge lines are the complementary set, so each entry lands in exactly one of the
            // two tables.
            Fill(cn, trn, ds.Tables[TBL_CHARGE],
                "SELECT E.*, G.Code AS EntryCode, X.Code AS ItemTaxCode FROM POD_OrderEntry E LEFT JOIN POA_Charge G ON G.ID = E.EntryID " +
                "LEFT JOIN ItemTax X ON X.ID = E.ItemTaxID WHERE E.OrderID = @ID AND E.EntryType IN (" + ChargeTypeList() + ") ORDER BY E.LineNumber, E.ID",
                P("@ID", id));
            // These columns are derived, not stored: WholeNumber is true when the item's
            // SerialNumberCount is above 0, and ExtendedCostToPost comes from QtyToReceive,
            // UnitCost and LineDiscRate.
            foreach (DataRow r in ds.Tables[TBL_ITEM].Rows)
            {
                r["WholeNumber"] = Convert.ToInt32(r["SerialNumberCount"]) > 0;
                r["ExtendedCostToPost"] = borOrderEntry.Extended(Convert.ToDouble(r["QtyToReceive"]), Convert.ToDecimal(r["UnitCost"]), Convert.ToDouble(r["LineDiscRate"]));
            }
            // Accepting here keeps the derived values from marking rows Modified once the set
            // becomes the storage.
            ds.AcceptChanges();
            Reset(ds);
            _editMode = mode;
            _current = new borOrder(_storage.Tables[TBL_ORDER].Rows[0], this);
            _viewInLocalCurrency = _current.ViewLocalCurrencyStored;
            _current.CalcTotal();
            // A second accept clears whatever CalcTotal wrote, so the loaded order starts with no
            // pending changes.
            _storage.AcceptChanges();
            return true;
        }

        /// <summary>
        /// A separate copy of the order (storage and record), for listeners that must not touch
        /// the edited document.
        /// </summary>
        public boOrder Clone()
        {
            // The new object first gets its own placeholder storage; it is replaced below only
            // when this order has storage.
            boOrder o = new boOrder(BRule);
            if (_storage != null)
            {
                // DataSet.Copy duplicates structure and data, so edits to the clone never reach
                // this order's rows.
                o._storage = _storage.Copy();
                o._current = new borOrder(o._storage.Tables[TBL_ORDER].Rows[0], o);
            }
            o._editMode = _editMode;
            o._viewInLocalCurrency = _viewInLocalCurrency;
            o.StoreId = StoreId;
            return o;
        }

        /// <summary>
        /// The comma-joined numbers go straight into the SQL IN lists of Load; they come from enum
        /// values only.
        /// </summary>
        internal static string ChargeTypeList()
        {
            return string.Join(",", ChargeTypes().Select(t => t.ToString()).ToArray());
        }

        internal static int[] ChargeTypes()
        {
            // Distinct drops a repeat if both entry types share a value, so the IN list never
            // lists a number twice.
            return new[] { (int)OrderEntryType.Charge, (int)OrderEntryType.ChargeAmount }.Distinct().ToArray();
        }

        internal static bool IsChargeType(int entryType)
        {
            // An entry is treated as a charge exactly when Load would place it in the charge
            // table.
            return ChargeTypes().Contains(entryType);
        }

        private int StoreOf()
        {
            // A store set by the caller wins over the session; with neither set, 0 is returned.
            if (StoreId != 0)
                return StoreId;
            SessionRMS s = BRule.Session;
            return s != null && s.Store != null ? s.Store.ID : 0;
        }

        #endregion
    }
}
