using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The business rule of the program: the session it works in, the signed-on user, the
    /// configuration and shared lookups, and the factories of its documents and jobs.
    /// </summary>
    public partial class BusinessRule : ILogon
    {
        #region Constants

        /// <summary>Constants of the program.</summary>
        public static class Const
        {
            /// <summary>Registry key name under which the program keeps its settings.</summary>
            public const string REG_APP_NAME = "POP";
        }

        /// <summary>Number mask types (POP_Mask.Type).</summary>
        internal const int MASK_PURCHASE = 0, MASK_TRANSFER_IN = 1, MASK_TRANSFER_OUT = 2, MASK_INVOICE = 3, MASK_CREDIT = 4, MASK_RECEIPT = 5;

        #endregion

        #region Variables

        private static readonly AppDb _dbAdm = PopDb.Create();
        private readonly SessionApp _session;
        private readonly boLogin _login;
        private readonly boConfiguration _configuration;
        private readonly boShared _shared;
        private readonly boActivator _activator;
        private readonly boDocMngt _docMngt;
        private readonly boJobMngt _jobMngt;
        private readonly boLicence _licence = new boLicence();
        private readonly DbApp _dbApp = new DbApp();
        private readonly DbRms _dbRms;
        private readonly DbRul _dbRul;
        private readonly TableSchema _tableSchema = new TableSchema();

        #endregion

        /// <summary>
        /// Creates the business rule of a session.
        /// </summary>
        public BusinessRule(SessionApp session)
        {
            _session = session;
            _login = new boLogin(this);
            _configuration = new boConfiguration(this);
            _shared = new boShared(this);
            _activator = new boActivator(this);
            _docMngt = new boDocMngt(this);
            _jobMngt = new boJobMngt(this);
            _dbRms = new DbRms(session);
            _dbRul = new DbRul(session);
            Current = this;
        }

        #region Properties

        /// <summary>The program's database install scripts.</summary>
        public static AppDb DbAdm { get { return _dbAdm; } }

        /// <summary>The session (store database, store, texts, settings).</summary>
        public SessionApp Session { get { return _session; } }

        /// <summary>The signed-on user.</summary>
        public boLogin Login { get { return _login; } }

        /// <summary>The licence state (the licence service refuses unless a key passes).</summary>
        public boLicence Licence { get { return _licence; } }

        /// <summary>The program's configuration.</summary>
        public boConfiguration Configuration { get { return _configuration; } }

        /// <summary>Lookups shared by the documents (taxes, currencies, units).</summary>
        public boShared Shared { get { return _shared; } }

        /// <summary>Creates the business objects.</summary>
        public boActivator Activator { get { return _activator; } }

        /// <summary>Creates the print objects.</summary>
        public boDocMngt DocMngt { get { return _docMngt; } }

        /// <summary>Creates the jobs.</summary>
        public boJobMngt JobMngt { get { return _jobMngt; } }

        /// <summary>The program's own data objects.</summary>
        public DbApp DbApp { get { return _dbApp; } }

        /// <summary>The connection a card holds open while it saves (null otherwise).</summary>
        public SqlConnection CN { get; set; }

        /// <summary>Order type text handed to the print templates.</summary>
        public string strOrderType { get; set; }

        /// <summary>The signed-on cashier's access rights (null before logon).</summary>
        public ContextAccessManager AccessManager { get; set; }

        /// <summary>The data objects over the host's tables.</summary>
        public DbRms DbRms { get { return _dbRms; } }

        /// <summary>The records order entry reads.</summary>
        public DbRul DbRul { get { return _dbRul; } }

        /// <summary>The list definitions of the tables the program shows.</summary>
        public TableSchema TableSchema { get { return _tableSchema; } }

        /// <summary>Names of the list definitions.</summary>
        public ICollection<string> TableList { get { return _tableSchema.Names; } }

        #endregion

        #region Methods

        /// <summary>
        /// Prepares the rule after logon: loads the configuration and the shared lookups.
        /// </summary>
        public bool Init()
        {
            return Init(false);
        }

        /// <summary>
        /// Prepares the rule; with <paramref name="skipTables"/> the program's tables are not read.
        /// </summary>
        public bool Init(bool skipTables)
        {
            if (!skipTables)
            {
                ReadConfig();
                _shared.Load();
            }
            return true;
        }

        /// <summary>
        /// Signs a cashier on with number and password (from the host's Cashier table). On
        /// success the user and the access rights are set.
        /// </summary>
        public LogonResult Logon(string cashier, string password)
        {
            CashierModel c = CashierLogon.Verify(_session.ConnectionString, cashier, password);
            if (c == null)
                return LogonResult.Failed;
            SetUser(c);
            return LogonResult.Ok;
        }

        /// <summary>
        /// Takes the cashier the logon dialog signed on (a utility run with no dialog runs as
        /// administrator).
        /// </summary>
        public LogonResult Logon()
        {
            if (LoginManagement.Cashier != null)
                SetUser(LoginManagement.Cashier);
            else
                _login.SetAdmin();
            return LogonResult.Ok;
        }

        private void SetUser(CashierModel c)
        {
            _login.SetUser(c);
            _session.UserID = c.ID;
            AccessManager = new ContextAccessManagerRms(c);
        }

        /// <summary>Reloads the configuration: the program's switches and the session's order options.</summary>
        public void ReadConfig()
        {
            _configuration.Load();
            using (SqlConnection cn = new SqlConnection(_session.ConnectionString))
            {
                cn.Open();
                _dbApp.Config.ReadConfig(_session.Config, cn);
            }
        }

        /// <summary>The mask (numbering) type of an order type.</summary>
        internal static int MaskTypeOf(PurchaseOrderType t)
        {
            if (boOrder.IsTransferIn(t)) return MASK_TRANSFER_IN;
            if (boOrder.IsOutgoing(t)) return MASK_TRANSFER_OUT;
            return MASK_PURCHASE;
        }

        #endregion
    }

    /// <summary>
    /// The signed-on user.
    /// </summary>
    public class boLogin
    {
        private readonly BusinessRule _brule;

        internal boLogin(BusinessRule brule) { _brule = brule; }

        /// <summary>The signed-on user.</summary>
        public boLoginUser User { get; private set; } = new boLoginUser();
        /// <summary>Name of the user.</summary>
        public string UserName { get { return User.Name; } }
        /// <summary>True for an administrator.</summary>
        public bool IsAdmin { get; private set; }

        internal void SetUser(CashierModel c)
        {
            bool admin = c.SecurityLevel == 0 || c.PrivilegesOptions.IsAdministrator;
            User = new boLoginUser
            {
                ID = c.ID,
                Number = c.Number,
                Name = c.Name,
                Privileges = c.Privileges,
                ManagerRoleID = admin ? boLoginUser.FULL_ACCESS_ROLE : 0
            };
            IsAdmin = admin;
        }

        internal void SetAdmin()
        {
            User = new boLoginUser { Name = "Administrator", ManagerRoleID = boLoginUser.FULL_ACCESS_ROLE };
            IsAdmin = true;
        }
    }

    /// <summary>
    /// The cashier signed on.
    /// </summary>
    public class boLoginUser
    {
        /// <summary>The built-in role with full access.</summary>
        public const int FULL_ACCESS_ROLE = -91933321;

        public int ID { get; internal set; }
        public string Number { get; internal set; } = string.Empty;
        public string Name { get; internal set; } = string.Empty;
        /// <summary>Privilege bits of the cashier.</summary>
        public long Privileges { get; internal set; }
        /// <summary>The manager role (FULL_ACCESS_ROLE for administrators).</summary>
        public int ManagerRoleID { get; internal set; }
    }

    /// <summary>
    /// The licence state. No key passes the licence service here, so the copy is unregistered.
    /// </summary>
    public class boLicence
    {
        /// <summary>True when a licence key was accepted.</summary>
        public bool Registered { get; internal set; }
    }

    /// <summary>
    /// Creates the business objects of the program.
    /// </summary>
    public partial class boActivator
    {
        private readonly BusinessRule _brule;

        internal boActivator(BusinessRule brule) { _brule = brule; }

        /// <summary>The business rule the objects are created for.</summary>
        public BusinessRule BRule { get { return _brule; } }

        public boOrder CreateOrder() { return new boOrder(_brule); }
        public boReceipt CreateReceipt() { return new boReceipt(_brule); }
        public boInvoice CreateInvoice() { return new boInvoice(_brule); }
        public boSerialNumber CreateSerialNumber() { return new boSerialNumber(_brule); }
        public boMatrix CreateMatrix() { return new boMatrix(_brule); }
        public OfflineInventory CreateOfflineInventory() { return new OfflineInventory(_brule); }
    }

    /// <summary>
    /// Creates the print objects of the documents.
    /// </summary>
    public partial class boDocMngt
    {
        private readonly BusinessRule _brule;

        internal boDocMngt(BusinessRule brule) { _brule = brule; }

        public soOrder CreateOrder() { return new soOrder(_brule); }
        public soMatrix CreateMatrix() { return new soMatrix(_brule); }
        /// <summary>The print object of an order type (its template is the type's own).</summary>
        public soOrder CreateOrder(PurchaseOrderType type) { return new soOrder(_brule, type); }
        /// <summary>The matrix print object of an order type.</summary>
        public soMatrix CreateMatrix(PurchaseOrderType type) { return new soMatrix(_brule, type); }
        public soReceipt CreateReceipt(ReceiptType type) { return new soReceipt(_brule, type); }
        public soInvoice CreateInvoice(InvoiceType type) { return new soInvoice(_brule, type); }
    }

    /// <summary>
    /// Creates the jobs (worksheets and imports).
    /// </summary>
    public partial class boJobMngt
    {
        private readonly BusinessRule _brule;

        internal boJobMngt(BusinessRule brule) { _brule = brule; }

        /// <summary>The business rule the jobs run for.</summary>
        public BusinessRule BRule { get { return _brule; } }
    }
}
