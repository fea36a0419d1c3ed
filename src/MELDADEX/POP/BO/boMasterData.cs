using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Payment terms (table POA_PayTerm).
    /// </summary>
    public class boPayTerm : boSimpleBase
    {
        private borPayTerm _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boPayTerm(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POA_PayTerm"; } }
        protected override string Title { get { return "Payment term"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borPayTerm(row); }

        /// <summary>The loaded payment term.</summary>
        public borPayTerm Current { get { return _current; } }

        /// <summary>A payment term.</summary>
        public class borPayTerm : borSimple
        {
            public borPayTerm(DataRow row) : base(row, 17) { }
            /// <summary>Name of the payment term.</summary>
            public string Name { get { return Text("Name"); } set { Text("Name", value, 50); } }
        }
    }

    /// <summary>
    /// Ship methods (table POA_ShipVia).
    /// </summary>
    public class boShipVia : boSimpleBase
    {
        private borShipVia _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boShipVia(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POA_ShipVia"; } }
        protected override string Title { get { return "Ship method"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borShipVia(row); }

        /// <summary>The loaded ship method.</summary>
        public borShipVia Current { get { return _current; } }

        /// <summary>A ship method.</summary>
        public class borShipVia : borSimple
        {
            public borShipVia(DataRow row) : base(row, 17) { }
            /// <summary>Name of the ship method.</summary>
            public string Name { get { return Text("Name"); } set { Text("Name", value, 50); } }
        }
    }

    /// <summary>
    /// Purchasers (table POA_Purchaser).
    /// </summary>
    public class boPurchaser : boSimpleBase
    {
        private borPurchaser _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boPurchaser(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POA_Purchaser"; } }
        protected override string Title { get { return "Purchaser"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borPurchaser(row); }

        /// <summary>The loaded purchaser.</summary>
        public borPurchaser Current { get { return _current; } }

        /// <summary>A purchaser.</summary>
        public class borPurchaser : borSimple
        {
            public borPurchaser(DataRow row) : base(row, 17) { }
            public string Name { get { return Text("Name"); } set { Text("Name", value, 50); } }
            public string EmailAddress { get { return Text("EmailAddress"); } set { Text("EmailAddress", value, 100); } }
            public string Telephone { get { return Text("Telephone"); } set { Text("Telephone", value, 30); } }
        }
    }

    /// <summary>
    /// Charges of orders and invoices (table POA_Charge) with their item tax.
    /// </summary>
    public class boCharge : boSimpleBase
    {
        private borCharge _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boCharge(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POA_Charge"; } }
        protected override string Title { get { return "Charge"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borCharge(row, this); }

        /// <summary>The loaded charge.</summary>
        public borCharge Current { get { return _current; } }

        /// <summary>A charge.</summary>
        public class borCharge : borSimple
        {
            private readonly boCharge _parent;

            public borCharge(DataRow row, boCharge parent) : base(row, 17) { _parent = parent; }
            public string Description { get { return Text("Description"); } set { Text("Description", value, 50); } }
            public string ExtendedDescription { get { return Text("ExtendedDescription"); } set { Text("ExtendedDescription", value, 255); } }
            /// <summary>ID of the item tax of the charge (0: none).</summary>
            public int ItemTaxID { get { return GetInt("ItemTaxID"); } }

            /// <summary>Code of the item tax ("" for none).</summary>
            public string TaxCode
            {
                get
                {
                    horItemTax t = _parent.BRule.Shared.ItemTax.Find(ItemTaxID);
                    return t == null ? string.Empty : t.Code;
                }
            }

            /// <summary>Sets the item tax by its code ("" clears it).</summary>
            public void SetTaxCode(string code)
            {
                horItemTax t = _parent.BRule.Shared.ItemTax.Find(code);
                Set("ItemTaxID", t == null ? 0 : t.ID);
            }
        }
    }

    /// <summary>
    /// Requisition batches (table POH_ReqBatch).
    /// </summary>
    public class boBatch : boSimpleBase
    {
        private borBatch _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boBatch(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POH_ReqBatch"; } }
        protected override string Title { get { return "Batch"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borBatch(row); }

        /// <summary>The loaded batch.</summary>
        public borBatch Current { get { return _current; } }

        /// <summary>A requisition batch.</summary>
        public class borBatch : borSimple
        {
            public borBatch(DataRow row) : base(row, 17) { }
            public string Name { get { return Text("Name"); } set { Text("Name", value, 50); } }
        }
    }

    /// <summary>
    /// General-ledger accounts (table POE_Accounting): the account list of the configuration
    /// and one account edited at a time.
    /// </summary>
    public class boGlAccount : boSimpleBase
    {
        private borGlAccount _current;

        /// <summary>Creates the object for a business rule.</summary>
        public boGlAccount(BusinessRule brule) : base(brule) { }

        protected override string TableName { get { return "POE_Accounting"; } }
        protected override string CodeColumn { get { return null; } }
        protected override string Title { get { return "Account"; } }
        protected override void OnRowLoaded(DataRow row) { _current = new borGlAccount(row); }

        /// <summary>The loaded account.</summary>
        public borGlAccount Current { get { return _current; } }

        /// <summary>All accounts (filled by <see cref="LoadData"/>).</summary>
        public DataSet dsSelectGLAcc { get; set; }

        /// <summary>
        /// Reads all accounts into <see cref="dsSelectGLAcc"/>: the type as an int (the store
        /// configuration reads it back as a NominalAccountType) and its text in Type as the
        /// configuration's GL grid shows and writes it ("Non Stock", "Stock Adj.", else the
        /// type's name).
        /// </summary>
        public void LoadData()
        {
            using (SqlConnection cn = OpenConnection())
                dsSelectGLAcc = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT ID, CAST(AccountType AS int) AS AccountType, AccountNo, Description FROM POE_Accounting ORDER BY AccountType, AccountNo");
            DataTable l_Accounts = dsSelectGLAcc.Tables[0];
            l_Accounts.Columns.Add("Type", typeof(string)).SetOrdinal(1);
            foreach (DataRow l_Row in l_Accounts.Rows)
            {
                NominalAccountType l_Type = (NominalAccountType)Convert.ToInt32(l_Row["AccountType"]);
                l_Row["Type"] = l_Type == NominalAccountType.NonStock ? "Non Stock" : l_Type == NominalAccountType.StockAdjustment ? "Stock Adj." : l_Type.ToString();
            }
            l_Accounts.AcceptChanges();
        }

        /// <summary>An account needs a number.</summary>
        protected override void Validate()
        {
            if (_current.AccountNo.Trim().Length == 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, Title));
        }

        /// <summary>
        /// Saves the current account inside the configuration's transaction (an ID of 0 adds it).
        /// </summary>
        public void SaveGLAcc(SqlTransaction trn)
        {
            Validate();
            CurrentRow["ID"] = SaveRow(trn, CurrentRow, TableName, true);
        }

        /// <summary>An account.</summary>
        public class borGlAccount : borSimple
        {
            public borGlAccount(DataRow row) : base(row, 30) { }
            public NominalAccountType AccountType { get { return (NominalAccountType)GetInt("AccountType"); } set { Set("AccountType", Convert.ToInt16(value)); } }
            public string AccountNo { get { return Text("AccountNo"); } set { Text("AccountNo", value, 30); } }
            public string Description { get { return Text("Description"); } set { Text("Description", value, 50); } }
        }
    }

    /// <summary>
    /// Creates the master-data objects.
    /// </summary>
    public partial class boActivator
    {
        public boPayTerm CreatePayTerm() { return new boPayTerm(_brule); }
        public boShipVia CreateShipVia() { return new boShipVia(_brule); }
        public boPurchaser CreatePurchaser() { return new boPurchaser(_brule); }
        public boCharge CreateCharge() { return new boCharge(_brule); }
        public boBatch CreateBatch() { return new boBatch(_brule); }
        public boGlAccount CreateAccount() { return new boGlAccount(_brule); }
    }
}
