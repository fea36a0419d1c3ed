using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.DB;
using MELDADEX.App.Common;

namespace MELDADEX.POP.BO
{
    public partial class boOrder
    {
        #region borOrderBase

        /// <summary>
        /// The header fields every order record has.
        /// </summary>
        public class borOrderBase : borRecord
        {
            internal readonly boOrder _bo;

            internal borOrderBase(DataRow row, boOrder bo) : base(row)
            {
                _bo = bo;
            }

            /// <summary>The order's type.</summary>
            public PurchaseOrderType DocType { get { return (PurchaseOrderType)GetInt("DocType"); } }
            /// <summary>Where the order came from.</summary>
            public OrderSourceType DocSource { get { return (OrderSourceType)GetInt("DocSource"); } }
            /// <summary>Supplier of the order.</summary>
            public int SupplierID { get { return GetInt("SupplierID"); } }
            /// <summary>Name of the payment term.</summary>
            public string PayTermName { get { return GetStr("PayTermName"); } set { Set("PayTermName", value ?? ""); } }
        }

        #endregion

        #region borOrder

        /// <summary>
        /// The supplier of an order, as printing and e-mailing need it.
        /// </summary>
        public class borOrderSupplier
        {
            internal borOrderSupplier(int id, string code, string name, string email)
            {
                ID = id; Code = code; Name = name; Email = email;
            }

            public int ID { get; private set; }
            public string Code { get; private set; }
            public string Name { get; private set; }
            /// <summary>E-mail address orders are sent to.</summary>
            public string Email { get; private set; }
        }

        /// <summary>
        /// The order header with its item lines and charges.
        /// </summary>
        public class borOrder : borOrderBase, biMatrixEdit
        {
            private readonly List<borReceivedEntry> _received = new List<borReceivedEntry>();
            private readonly borOrderEntryList<borOrderItemEntry> _items;
            private readonly borOrderEntryList<borOrderChargeEntry> _charges;
            private readonly List<int> _deletedPOEntryIds = new List<int>();
            private readonly List<int> _deletedPODEntryIds = new List<int>();
            private readonly List<Guid> _deletedPOEntryGuids = new List<Guid>();
            private readonly List<Guid> _deletedPODEntryGuids = new List<Guid>();

            internal borOrder(DataRow row, boOrder bo) : base(row, bo)
            {
                _items = new borOrderEntryList<borOrderItemEntry>(this, boOrder.TBL_ITEM, r => new borOrderItemEntry(r, this));
                _charges = new borOrderEntryList<borOrderChargeEntry>(this, boOrder.TBL_CHARGE, r => new borOrderChargeEntry(r, this));
            }

            #region Properties

            /// <summary>The business object the record belongs to.</summary>
            public boOrder BO { get { return _bo; } }
            /// <summary>Item lines.</summary>
            public borOrderEntryList<borOrderItemEntry> Items { get { return _items; } }
            /// <summary>Charge lines.</summary>
            public borOrderEntryList<borOrderChargeEntry> Charges { get { return _charges; } }
            /// <summary>Item lines as entries.</summary>
            public IEnumerable<borOrderEntry> OrderItems { get { return _items.Cast<borOrderEntry>(); } }

            public new int ID { get { return GetInt("ID"); } }
            /// <summary>Where the order came from, as the order card shows it.</summary>
            public new PurchaseOrderSource DocSource { get { return (PurchaseOrderSource)GetInt("DocSource"); } }
            public string Number { get { return GetStr("Number"); } }
            public string Title { get { return Number + " " + SupplierName; } }
            public POAndTransferOrderStatus OrderStatus { get { return (POAndTransferOrderStatus)GetInt("Status"); } }
            public POAndTransferOrderDeliveryStatus DeliveryStatus { get { return (POAndTransferOrderDeliveryStatus)GetInt("DelStatus"); } }
            public InvoiceStatus InvoiceStatus { get { return (InvoiceStatus)GetInt("InvStatus"); } }
            public string SupplierCode { get { return GetStr("SupplierCode"); } }
            public string SupplierName { get { return GetStr("SupplierName"); } }
            /// <summary>The supplier of the order (null when none).</summary>
            public borOrderSupplier Supplier
            {
                get
                {
                    if (SupplierID == 0) return null;
                    using (SqlConnection cn = _bo.OpenConnection())
                    {
                        DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT ID, Code, SupplierName, EmailAddress FROM Supplier WHERE ID = @ID", P("@ID", SupplierID));
                        if (ds.Tables[0].Rows.Count == 0) return null;
                        DataRow r = ds.Tables[0].Rows[0];
                        return new borOrderSupplier(SupplierID, Convert.ToString(r["Code"]), Convert.ToString(r["SupplierName"]), Convert.ToString(r["EmailAddress"]));
                    }
                }
            }
            /// <summary>The supplier as a lookup record (item lookups are limited to its items; ID 0 when none).</summary>
            public recLookup SupplierLookup
            {
                get { return new recLookup { ID = SupplierID, Code = SupplierCode, Name = SupplierName }; }
            }
            public decimal SupplierMinValue { get; internal set; }
            public int PurchaserID { get { return GetInt("PurchaserID"); } }
            public string PurchaserCode { get { return GetStr("PurchaserCode"); } }
            public string PurchaserName { get { return GetStr("PurchaserName"); } }
            public int PayTermID { get { return GetInt("PayTermID"); } }
            public string PayTermCode { get { return GetStr("PayTermCode"); } }
            public int ShipViaID { get { return GetInt("ShipViaID"); } }
            public string ShipViaCode { get { return GetStr("ShipViaCode"); } }
            public string ShipViaName { get { return GetStr("ShipViaName"); } }
            public OrderLocationType LocationType { get { return (OrderLocationType)GetInt("LocationType"); } }
            public int LocationID { get { return GetInt("LocationID"); } }
            public string LocationCode { get { return GetStr("LocationCode"); } }
            public int ShipToID { get { return GetInt("ShipToID"); } set { Set("ShipToID", value); } }
            public int OtherStoreId { get { return GetInt("OtherStoreID"); } }
            public int iOtherStoreId { set { Set("OtherStoreID", value); } }
            public int RmsID { get { return GetInt("RmsID"); } }
            public int CurrencyID { get { return GetInt("CurrencyID"); } }
            public string CurrencyCode { get { return GetStr("CurrencyCode"); } }
            public double ExchangeRate { get { double r = GetDbl("ExchangeRate"); return r == 0 ? 1d : r; } }
            public horCurrency Currency { get { return _bo.BRule.Shared.Currency.Find(CurrencyID); } }
            public string SupplierDocNo { get { return GetStr("SupplierDocNo"); } set { Set("SupplierDocNo", value ?? ""); } }
            public string Reference { get { return GetStr("Reference"); } set { Set("Reference", value ?? ""); } }
            public string Requisitioner { get { return GetStr("Requisitioner"); } set { Set("Requisitioner", value ?? ""); } }
            public string AddrTo { get { return GetStr("AddrTo"); } set { Set("AddrTo", value ?? ""); } }
            public string ShipTo { get { return GetStr("ShipTo"); } set { Set("ShipTo", value ?? ""); } }
            public string FOBPoint { get { return GetStr("FOBPoint"); } set { Set("FOBPoint", value ?? ""); } }
            public string Freight { get { return GetStr("Freight"); } set { Set("Freight", value ?? ""); } }
            public string Comment { get { return GetStr("Comment"); } set { Set("Comment", value ?? ""); } }
            public string PostingComment { get { return GetStr("PostingComment"); } set { Set("PostingComment", value ?? ""); } }
            public string SupplierDelNo { get { return GetStr("SupplierDelNo"); } set { Set("SupplierDelNo", value ?? ""); } }
            public DateTime SupplierDelDate { get { return GetDate("SupplierDelDate"); } }
            public InvoiceDiscountMode InvDiscMode { get { return (InvoiceDiscountMode)GetInt("InvDiscMode"); } }
            public double InvDiscValue { get { return GetDbl("InvDiscValue"); } }
            public decimal TotalAmount { get { return GetDec("TotalAmount"); } }
            public decimal TotalTax { get { return GetDec("TotalTax"); } }
            /// <summary>Order total handed to listeners after a save.</summary>
            public decimal OrderTotalAmount { get; set; }
            /// <summary>Order tax handed to listeners after a save.</summary>
            public decimal OrderTaxAmount { get; set; }
            public DateTime DatePlaced { get { return GetDate("DatePlaced"); } }
            public DateTime OrderDate { get { return GetDate("OrderDate"); } }
            public DateTime RequiredDate { get { return GetDate("RequiredDate"); } }
            public bool MatrixLayout { get { return GetBool("MatrixLayout"); } set { Set("MatrixLayout", value); } }
            public int StoreID { get { return GetInt("StoreID"); } }
            public CostDistributionMethod CostDistributionMethod
            {
                get { return (CostDistributionMethod)GetInt("CostDistribution"); }
                set { Set("CostDistribution", (int)value); }
            }
            /// <summary>Serial numbers entered do not match the quantities to receive.</summary>
            public bool serialNumCountNotEqualToQnt { get; set; }
            /// <summary>The order as the source of matrix quantities.</summary>
            public borOrder MatrixOrder { get { return this; } }
            /// <summary>True while lines may be added (open order, or a delivery being entered).</summary>
            public bool IsOrderEntryOK
            {
                get
                {
                    POAndTransferOrderStatus s = OrderStatus;
                    if (s == POAndTransferOrderStatus.Open) return true;
                    return _bo.EditMode == boOrderEditMode.boOrderDelivery_Edit
                        && (s == POAndTransferOrderStatus.Released || s == POAndTransferOrderStatus.Shipped);
                }
            }
            /// <summary>Quantities received on lines in this delivery session.</summary>
            public List<borReceivedEntry> ReceivedEntries { get { return _received; } }
            /// <summary>Requisition worksheet the order was created from (0 when none).</summary>
            public int WorksheetID { get { return 0; } }
            /// <summary>Sub total shown by the card (lines without charges).</summary>
            public object SubTotalAmount { get; set; }
            /// <summary>Tax shown by the card.</summary>
            public object TaxAmount { get; set; }
            /// <summary>Charges shown by the card.</summary>
            public object ChargesAmount { get; set; }
            /// <summary>Tax on charges shown by the card.</summary>
            public object ChargesTaxAmount { get; set; }
            /// <summary>Charges not yet received.</summary>
            public object ChargesUnAppliedAmount { get; set; }
            /// <summary>Tax on charges not yet received.</summary>
            public object ChargesTaxUnAppliedAmount { get; set; }
            internal bool ViewLocalCurrencyStored { get { return GetBool("ViewLocalCurrency"); } }

            /// <summary>IDs of deleted lines that came from the host's purchase order.</summary>
            public IEnumerable<int> DeletedPurchaseOrderEntryIds { get { return _deletedPOEntryIds; } }
            /// <summary>IDs of deleted saved lines.</summary>
            public IEnumerable<int> DeletedPOD_OrderEntryIds { get { return _deletedPODEntryIds; } }

            #endregion

            #region Setters

            public bool IsDatePlacedNull() { return IsNull("DatePlaced"); }
            public bool IsSupplierDelDateNull() { return IsNull("SupplierDelDate"); }
            public void SetDatePlaced(DateTime d) { Set("DatePlaced", d); }
            public void SetDatePlacedNull() { Set("DatePlaced", DBNull.Value); }
            public void SetOrderDate(DateTime d) { Set("OrderDate", d); }
            public void SetRequiredDate(DateTime d) { Set("RequiredDate", d); }
            public void SetSupplierDelDate(DateTime d) { Set("SupplierDelDate", d); }
            public void SetSupplierDelDateNull() { Set("SupplierDelDate", DBNull.Value); }
            public void SetNumber(string number) { Set("Number", (number ?? "").Trim()); }
            public void SetStoreId(int id) { Set("StoreID", id); }
            public void SetCustomerID(int id) { Set("CustomerID", id); }
            /// <summary>Sets the customer's ship-to address the order goes to, with its address block (ShipTo).</summary>
            public void SetShippingAddressID(int id)
            {
                Set("ShipToID", id);
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT Name, Company, Address, City FROM ShipTo WHERE ID = @ID", P("@ID", id));
                    if (ds.Tables[0].Rows.Count == 0)
                        return;
                    DataRow r = ds.Tables[0].Rows[0];
                    ShipTo = Format.Address(Convert.ToString(r["Name"]), Convert.ToString(r["Company"]),
                        string.Join("\r\n", new[] { Convert.ToString(r["Address"]).Trim(), Convert.ToString(r["City"]).Trim() }.Where(v => v.Length > 0).ToArray()));
                }
            }
            public void SetLocationType(OrderLocationType t) { Set("LocationType", (int)t); }
            /// <summary>
            /// Sets the location's code. For a customer location the code is the customer's account
            /// number and the customer becomes the location (its ID is what the ship-to addresses
            /// and the customer card read); an unknown account is refused.
            /// </summary>
            public void SetLocationCode(string code)
            {
                code = code ?? "";
                if (LocationType == OrderLocationType.Customer)
                {
                    int id = _bo.LookupId("SELECT ID FROM Customer WHERE AccountNumber = @Code", code.Trim());
                    if (id == 0 && code.Trim().Length > 0)
                        throw new ValidationException(string.Format("The customer {0} does not exist.", code.Trim()));
                    Set("LocationID", id);
                }
                Set("LocationCode", code);
            }
            public void SetInvDiscMode(InvoiceDiscountMode m) { Set("InvDiscMode", (int)m); CalcTotal(); }
            public void SetInvDiscValue(double v) { Set("InvDiscValue", v); CalcTotal(); }

            /// <summary>Sets the supplier by ID (with its code, name and currency).</summary>
            public bool SetSupplierID(int id)
            {
                if (id == 0)
                {
                    Set("SupplierID", 0); Set("SupplierCode", ""); Set("SupplierName", "");
                    return true;
                }
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT S.ID, S.Code, S.SupplierName, S.CurrencyID, ISNULL(A.MinOrderValue, 0) AS MinOrderValue, S.ContactName, S.Address1, S.Address2, " +
                        "S.City, S.State, S.Zip, S.Country FROM Supplier S " +
                        "LEFT JOIN POA_Supplier A ON A.ID = S.ID WHERE S.ID = @ID", P("@ID", id));
                    if (ds.Tables[0].Rows.Count == 0)
                        return false;
                    DataRow r = ds.Tables[0].Rows[0];
                    Set("SupplierID", id);
                    Set("SupplierCode", Convert.ToString(r["Code"]));
                    Set("SupplierName", Convert.ToString(r["SupplierName"]));
                    // The card shows the supplier through its address-to box (the AddrTo column).
                    string[] lines = { "Address1", "Address2", "City", "State", "Zip", "Country" };
                    AddrTo = Format.Address(Convert.ToString(r["SupplierName"]), Convert.ToString(r["ContactName"]),
                        string.Join("\r\n", lines.Select(c => Convert.ToString(r[c]).Trim()).Where(v => v.Length > 0).ToArray()));
                    SupplierMinValue = Convert.ToDecimal(r["MinOrderValue"]);
                    SetCurrencyID(Convert.ToInt32(r["CurrencyID"]));
                    return true;
                }
            }

            /// <summary>Sets the supplier by code.</summary>
            public bool SetSupplierCode(string code)
            {
                int id = _bo.LookupId("SELECT ID FROM Supplier WHERE Code = @Code", code);
                return id != 0 && SetSupplierID(id);
            }

            public void SetPurchaserCode(string code) { SetCoded("POA_Purchaser", "Purchaser", code); }
            public void SetPayTermCode(string code) { SetCoded("POA_PayTerm", "PayTerm", code); }
            public void SetShipViaCode(string code) { SetCoded("POA_ShipVia", "ShipVia", code); }
            public void SetPurchaserObj(recPurchaser r) { SetRec("Purchaser", r.ID, r.Code, r.Name); }
            public void SetPayTermObj(recPayTerm r) { SetRec("PayTerm", r.ID, r.Code, r.Name); }
            public void SetShipViaObj(recShipVia r) { SetRec("ShipVia", r.ID, r.Code, r.Name); }

            private void SetCoded(string table, string prefix, string code)
            {
                if (string.IsNullOrEmpty(code)) { SetRec(prefix, 0, "", ""); return; }
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT ID, Code, Name FROM " + table + " WHERE Code = @Code", P("@Code", code));
                    if (ds.Tables[0].Rows.Count == 0)
                        throw new ValidationException(code);
                    DataRow r = ds.Tables[0].Rows[0];
                    SetRec(prefix, Convert.ToInt32(r["ID"]), Convert.ToString(r["Code"]), Convert.ToString(r["Name"]));
                }
            }

            private void SetRec(string prefix, int id, string code, string name)
            {
                Set(prefix + "ID", id); Set(prefix + "Code", code ?? ""); Set(prefix + "Name", name ?? "");
            }

            /// <summary>Remembers the sync GUIDs of deleted host purchase order lines.</summary>
            public void AddToDeletedPurchaseOrderEntrySyncGuids(IEnumerable<Guid> guids) { _deletedPOEntryGuids.AddRange(guids); }
            /// <summary>Remembers the sync GUIDs of deleted saved lines.</summary>
            public void AddToDeletedPOD_OrderEntrySyncGuids(IEnumerable<Guid> guids) { _deletedPODEntryGuids.AddRange(guids); }
            internal void NoteDeleted(int id) { if (id > 0) _deletedPODEntryIds.Add(id); }

            #endregion

            #region Calculations

            /// <summary>
            /// Recalculates every line's extended cost and the order's total and tax: lines and
            /// charges, less the invoice discount, plus tax.
            /// </summary>
            public void CalcTotal()
            {
                decimal net = 0m, tax = 0m;
                foreach (borOrderEntry e in _items.Cast<borOrderEntry>().Concat(_charges.Cast<borOrderEntry>()))
                {
                    decimal ext = borOrderEntry.CalcExtended(e.Row);
                    if (!Equals(e.Row["ExtendedCost"], ext)) e.Row["ExtendedCost"] = ext;
                    net += ext;
                    tax += ext * (decimal)e.TaxRate / 100m;
                }
                decimal disc = InvDiscMode == InvoiceDiscountMode.Percentage
                    ? Math.Round(net * (decimal)InvDiscValue / 100m, 2)
                    : (decimal)InvDiscValue;
                if (net != 0 && disc != 0)
                    tax = tax * (net - disc) / net;
                tax = Math.Round(tax, 2);
                Set("TotalTax", tax);
                Set("TotalAmount", net - disc);
            }

            /// <summary>
            /// Spreads the charges over the item lines by the cost distribution method (by
            /// quantity or by value; manual keeps what was entered) and sets each line's landed
            /// unit cost.
            /// </summary>
            public void CalculateLandedCost()
            {
                List<borOrderItemEntry> items = _items.Where(e => e.IsItemEntry).ToList();
                decimal charges = _charges.Sum(c => c.ExtendedCost);
                CostDistributionMethod m = CostDistributionMethod;
                double qty = items.Sum(e => e.Quantity);
                decimal val = items.Sum(e => e.ExtendedCost);
                foreach (borOrderItemEntry e in items)
                {
                    decimal share;
                    if (m == CostDistributionMethod.Manual)
                        share = e.Row["Ext.Charges"] == DBNull.Value ? 0m : Convert.ToDecimal(e.Row["Ext.Charges"]);
                    else if (m == CostDistributionMethod.ByValue && val != 0)
                        share = Math.Round(charges * e.ExtendedCost / val, 2);
                    else
                        share = qty == 0 ? 0m : Math.Round(charges * (decimal)(e.Quantity / qty), 2);
                    decimal unit = e.Quantity == 0 ? 0m : Math.Round(share / (decimal)e.Quantity, 4);
                    e.Row["Ext.Charges"] = share;
                    e.Row["Charges"] = unit;
                    e.Row["LandedCost"] = borOrderEntry.Extended(1, e.UnitCost, e.LineDiscRate) + unit;
                    e.Row["Ext.LandedCost"] = e.ExtendedCost + share;
                }
            }

            /// <summary>
            /// Recalculates the item lines: their cost from the supplier's current cost (else the
            /// item's), their discount from the supplier's discount that applies (a line none
            /// applies to keeps its own), and the totals.
            /// </summary>
            public void CalcOrderCost()
            {
                foreach (borOrderItemEntry e in _items)
                {
                    if (e.EntryID == 0 || !e.IsItemEntry)
                        continue;
                    e.SetUnitCost(e.LoadItemCost());
                    double? discount = e.LoadSupplierDiscount();
                    if (discount.HasValue)
                        e.SetLineDiscRate(discount.Value);
                }
                CalcTotal();
            }

            /// <summary>
            /// Takes the current exchange rate of the order's currency; costs shown in that currency
            /// are recalculated at it.
            /// </summary>
            public void UpdateExchRate()
            {
                _bo.BRule.Shared.InitCurrency();
                horCurrency c = Currency;
                bool l_InOrderCurrency = InOrderCurrency;
                if (l_InOrderCurrency) ReCalcUnitCost(true, true);
                Set("ExchangeRate", c != null && c.ExchangeRate > 0 ? c.ExchangeRate : 1d);
                if (l_InOrderCurrency) ReCalcUnitCost(false, true);
                CalcTotal();
            }

            /// <summary>Sets the order's currency (the supplier's; 0 for local) at its rate.</summary>
            private void SetCurrencyID(int id)
            {
                horCurrency c = _bo.BRule.Shared.Currency.Find(id);
                Set("CurrencyID", c == null ? 0 : c.ID);
                Set("CurrencyCode", c == null ? "" : c.Code);
                Set("ExchangeRate", c != null && c.ExchangeRate > 0 ? c.ExchangeRate : 1d);
            }

            /// <summary>
            /// Converts unit costs between the order's currency and local currency.
            /// </summary>
            public void ReCalcUnitCostV(bool toLocal, bool all) { ReCalcUnitCost(toLocal, all); }

            /// <summary>Converts unit costs for the local-currency view switch.</summary>
            public void ReCalcUnitCostV2(bool toLocal, bool all) { ReCalcUnitCost(toLocal, all); }

            /// <summary>
            /// Converts unit costs between the order's currency and local currency.
            /// </summary>
            public void ReCalcUnitCost(bool toLocal, bool all)
            {
                double rate = ExchangeRate;
                if (CurrencyID == 0 || rate <= 0) return;
                foreach (borOrderEntry e in _items.Cast<borOrderEntry>().Concat(_charges.Cast<borOrderEntry>()))
                {
                    decimal c = e.UnitCost;
                    e.Row["UnitCost"] = toLocal ? Math.Round(c / (decimal)rate, 4) : Math.Round(c * (decimal)rate, 4);
                }
                InOrderCurrency = !toLocal;
                CalcTotal();
            }

            /// <summary>True while the unit costs are converted to the order's currency (its own are local).</summary>
            internal bool InOrderCurrency { get; private set; }

            /// <summary>A local cost as the lines hold it (in the order's currency while they are converted).</summary>
            internal decimal ShownCost(decimal cost)
            {
                return InOrderCurrency ? Math.Round(cost * (decimal)ExchangeRate, 4) : cost;
            }

            /// <summary>A cost as the lines hold it, in local currency (converted back while they are in the order's currency).</summary>
            internal decimal LocalCost(decimal cost)
            {
                return InOrderCurrency && ExchangeRate > 0 ? Math.Round(cost / (decimal)ExchangeRate, 4) : cost;
            }

            /// <summary>
            /// Fills the quantity to post: with <see cref="boOrderPostMode.boDelivery_Post"/> every
            /// line's open quantity, otherwise nothing.
            /// </summary>
            public void UpdateQtyToPost(boOrderPostMode mode)
            {
                foreach (borOrderItemEntry e in _items)
                {
                    double q = mode == boOrderPostMode.boDelivery_Post ? Math.Max(0, e.Quantity - e.QtyReceived) : 0d;
                    e.Row["QtyToReceive"] = q;
                    e.Row["ExtendedCostToPost"] = borOrderEntry.Extended(q, e.UnitCost, e.LineDiscRate);
                }
            }

            /// <summary>The cost of a quick-scanned item for this order's supplier.</summary>
            public recSupplierItem LoadCostCalc(recItemPO item)
            {
                recSupplierItem r = new recSupplierItem();
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT I.Cost, SL.Cost AS SupplierCost, SL.MasterPackQuantity, SL.ReorderNumber FROM Item I LEFT JOIN SupplierList SL " +
                        "ON SL.ItemID = I.ID AND SL.SupplierID = @S WHERE I.ID = @ID", P("@S", SupplierID), P("@ID", item.ID));
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow d = ds.Tables[0].Rows[0];
                        r.ItemID = item.ID;
                        r.Cost = d["SupplierCost"] != DBNull.Value ? Convert.ToDecimal(d["SupplierCost"]) : Convert.ToDecimal(d["Cost"]);
                        r.MasterPackQuantity = d["MasterPackQuantity"] == DBNull.Value ? 0 : Convert.ToInt32(d["MasterPackQuantity"]);
                        r.ReorderNumber = Convert.ToString(d["ReorderNumber"]);
                    }
                }
                return r;
            }

            #endregion
        }

        #endregion

        internal int LookupId(string sql, string code)
        {
            if (string.IsNullOrEmpty(code)) return 0;
            using (SqlConnection cn = OpenConnection())
            {
                object v = Scalar(cn, null, sql, P("@Code", code));
                return v == null ? 0 : Convert.ToInt32(v);
            }
        }

        internal static SqlParameter Prm(string name, object value) { return P(name, value); }
        internal SqlConnection Connect() { return OpenConnection(); }
    }

    /// <summary>
    /// Cost of an item from a supplier, as the quick scan adds it.
    /// </summary>
    public class recSupplierItem
    {
        public int ItemID { get; set; }
        public decimal Cost { get; set; }
        public int MasterPackQuantity { get; set; }
        public string ReorderNumber { get; set; }
    }
}
