/*
 * Holds the process-wide state of the application: one business-rule object with its session, plus
 * the form, card, lookup, resource and report managers, all reached through static properties.
 * LoadApp drives the interactive start. It tests the connection and offers setup, then logs on in
 * a loop and runs database, license and init checks before publishing that state.
 * LoadAppForUtility is a second entry point for a hosting utility, and it can install or upgrade
 * the schema inside one transaction. CloseApp saves print output and form settings, and BBSale
 * fills in serial IDs for sale entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.RP.Report.PO;
using MELDADEX.APP.Core.Shared;
using POPBO = MELDADEX.POP.BO.BusinessRule;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;

using POSTEMP = MELDADEX.RMSPOP.DB;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Forms.DynamicColumns;
using MELDADEX.APP.BO;
using BRule = MELDADEX.POP.BO.BusinessRule;

namespace MELDADEX.POP
{
    /// <summary>
    /// Fields such as _data_rms, _table_schema, _table_list and _lookup are assigned by both load
    /// paths but are not declared in this class, so they come from GlobalRMS and are filled from
    /// the loaded business rule.
    /// </summary>
    public class Global : GlobalRMS
    {
        #region Variables

        private RMSPOP.Common.ILogon _logmgt;
        private RMSPOP.DB.DataAccess _da;
        private SqlConnection cn;
        private static frmShowSerialNumbers _frmShowSrNo;

        /// <summary>
        /// Reads the product name from the entry assembly; the same text is passed to logon and to
        /// the About dialog.
        /// </summary>
        public static string AppName
        {
            get
            {
                return Application.ProductName;
            }
        }
        
        /// <summary>
        /// These public static fields are shared by the whole process, not by one window, so a form
        /// that sets them changes what every other reader sees until it is reset.
        /// </summary>
        public static int intItemRowCount = 0;
        public static int intDoctype = 0;
        public static int intPrevItemId = 0;
        public static int intTranstype = 0; // 0 - Order 1 - Receive Except  2- Receive
        public static int intTranId = 0;
        public static bool blnSaveSN = false;
        public static bool blnIsbtnClick = false;
        public static int intOtherPOID = 0;
        public static bool blnIsLotItem = false;
        private const int ProductId = 10100;  //POP 2008. Added on 14-Jan-2013
        /// <summary>
        /// Used both as the text shown to the user and as the exception message when a retest after
        /// setup still cannot connect.
        /// </summary>
        private const string ERR_DATA_ACCESS = "Couldn't Connect with Database.";
        public const string RegKey_StoreOperations = "SOFTWARE\\Microsoft\\Retail Management System\\Store Operations";
        /// <summary>
        /// Only LoadAppForUtility creates this; UpdateVersion, DeleteVersion and GetDbVersion
        /// dereference it, so they must be called only after that load path.
        /// </summary>
        public static RMSPOP.DB.DbConfig ObjDBVerUpdate;
        #endregion

        #region Property

        /// <summary>
        /// Assigned only after every check in a load path succeeds, so before a successful load
        /// Session returns null and BRule returns null.
        /// </summary>
        private static POPBO _brule;

        private static FormMngApp _form_app;
        private static LookupMngApp _look_app;
        private static FormCardMgt _card_app;
        private static FormOnceMgt _once_app;
        private static FormResource _form_res;
        private static RP.ReportMgt _rep_mgt;
        /// <summary>
        /// Null-safe: gives null until a load has published _brule, unlike POPSession, which
        /// dereferences it directly.
        /// </summary>
        public static SessionApp Session
        {
            get { return _brule == null ? null : _brule.Session; }
        }

        public static POPBO BRule
        {
            get { return _brule; }
        }

        public static FormResource FormRes
        {
            get { return _form_res; }
        }
        public static FormMngApp FormApp
        {
            get { return _form_app; }
        }
        public static FormCardMgt FormCard
        {
            get { return _card_app; }
        }
        public static FormOnceMgt FormOnce
        {
            get { return _once_app; }
        }
        public static LookupMngApp LookupApp
        {
            get { return _look_app; }
        }
        public static RP.ReportMgt Report
        {
            get { return _rep_mgt; }
        }



        /// <summary>
        /// Instance accessor over the static business rule; it throws if called before a successful
        /// load.
        /// </summary>
        public SessionApp POPSession
        {
            get { return _brule.Session; }
        }

        /// <summary>
        /// Only the utility load path hands this to the report manager, so it must be set before
        /// LoadAppForUtility for reports to use it.
        /// </summary>
        public static IMDIController MDIController { get; set; }

        #endregion

        #region Load

        /// <summary>
        /// The loop repeats only when logon answers Retry and the user confirms setup, which sets
        /// brule back to null; OK leaves the loop, and any other answer returns false. On a failed
        /// connection test the user is offered setup: declining returns false, and accepting
        /// rereads the config and throws if the connection still fails. Only after the loop are
        /// services, checks and shared fields set up, and false from Init leaves the static state
        /// unchanged.
        /// </summary>
        public static bool LoadApp()
        {
            MELDADEX.POP.BO.BusinessRule brule = null;

            // Read once before the loop; it is read again only inside the failed-connection
            // branch.
            RmsAppConfig config = ConfigManagement.ReadConfig(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            do
            {
                ExceptionMng.Mode = config.Exception;

                if (!RMSPOP.DB.DataAccess.TestConnection(config.Database))
                {
                    HandleError(ERR_DATA_ACCESS);
                    if (ConfigManagement.ShowSetup(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME))
                    {
                        config = ConfigManagement.ReadConfig(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
                        if (!RMSPOP.DB.DataAccess.TestConnection(config.Database))
                            throw new Exception(ERR_DATA_ACCESS);
                    }
                    else return false;
                }

                // The session is initialized before the store-type check, and any type other than
                // Store ends the load with an exception.
                SessionApp session = new SessionApp(config.Database);
                RMSPOP.DB.DataAccess.InitSession(session);
                if (session.Store.Type != EStoreType.Store)
                    throw new Exception("HQ is not supported.");

                brule = new MELDADEX.POP.BO.BusinessRule(session);

                switch (LoginManagement.Logon(brule, AppName, "2.0.0.0", session))
                {
                    case DialogResult.Retry:
                        if (ConfigManagement.ShowSetup(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME))
                            brule = null;
                        else return false;
                        break;
                    case DialogResult.OK:
                        break;
                    default:
                        return false;
                }

            } while (brule == null);

            // Registered after the loop, so the configuration service is built from the store of
            // the session that finally logged on.
            ServiceProvider.Instance.RegisterService(typeof(MELDADEX.APP.Core.Shared.Contracts.IConfiguration), new MELDADEX.APP.Core.Shared.Configuration(brule.Session.Store));
            
            DbManagement.Check(brule.Session, !brule.Login.IsAdmin, MELDADEX.POP.BO.BusinessRule.DbAdm);

            // Required to show the stock GM %  and GM $
            brule.Session.GMROIViewable = brule.DbRms.DO.CommandGMROI.IsDBCompatibleForGMROI(brule.Session.ConnectionString);        

            // Runs before Init, so a license check that throws stops the load before any shared
            // state is published.
            LicenseManagement.Check(brule.Session, brule);

            // Returning here keeps _brule and the managers at their previous values, so the static
            // properties stay unchanged.
            if (!brule.Init())
                return false;

            // _brule is published before the managers are created, and the report manager below
            // needs both _brule and _card_app.
            _brule = brule;
            _form_app = new FormMngApp();
            _card_app = new FormCardMgt();
            _once_app = new FormOnceMgt();
            _look_app = new LookupMngApp();
            _form_res = new FormResource();

            // Copies the rule's database object, schema and table list into the inherited fields;
            // the lookup manager also serves as the base-class lookup and receives the rule's
            // access manager.
            _data_rms = _brule.DbRms;
            _table_schema = brule.TableSchema;
            _table_list = brule.TableList;
            _lookup = _look_app;
            _look_app.AccessManager = brule.AccessManager;

            // User settings must be read before the report manager takes its output from them; in
            // the other order it would start from the default output.
            brule.Session.UserSet.Read(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            _rep_mgt = new RP.ReportMgt(_brule);
            _rep_mgt.Broker.Load();
            _rep_mgt.Output = brule.Session.UserSet.PrintOutput;
            // Hyperlinks raised by reports open through the card manager, so _card_app must exist
            // before this line.
            _rep_mgt.HyperLink += new HyperLinkEventHandler(_card_app.Hyperlink);

            FormIni.Read(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            #region V3.1_ADV PANEL
            // When the advanced option is enabled, a modal dialog blocks here, and LoadApp returns
            // true only after it closes.
            if (brule.Session.Config.IsEnableAdvPOP)
            {
                frmProcessdisplay frm = new frmProcessdisplay();
                frm.ShowDialog();
            }
            #endregion
            return true;
        }

        public ReportEngineOutput GetReportouputType()
        {
            return _rep_mgt.Output;
        }
        /// <summary>
        /// Saves the choice in the user settings under the app name but leaves the live
        /// Report.Output unchanged; SetReportOutPutType does the opposite.
        /// </summary>
        public void SaveReportouputType(ReportEngineOutput optValue)
        {
            _brule.Session.UserSet.PrintOutput = optValue;
            _brule.Session.UserSet.Write(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
        }
        public void SetReportOutPutType(ReportEngineOutput optValue)
        {
            Report.Output = optValue;
        }

        /// <summary>
        /// Closes and clears the form, card and lookup managers; the once and resource managers are
        /// left as they are. It then copies the live report output into the user settings and
        /// writes them together with the form settings. Any exception ends the method without
        /// rethrow, and the remaining steps are skipped; this includes the NullReferenceException
        /// raised when no load completed.
        /// </summary>
        internal static void CloseApp()
        {
            try
            {
                if (_form_app != null)
                {
                    _form_app.Close();
                    _form_app = null;
                }

                if (_card_app != null)
                {
                    _card_app.Close();
                    _card_app = null;
                }

                if (_look_app != null)
                {
                    _look_app.Close();
                    _look_app = null;
                }

                _brule.Session.UserSet.PrintOutput = _rep_mgt.Output;
                _brule.Session.UserSet.Write(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
                FormIni.Write(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            }
            catch
            { }
        }

        #endregion

        #region Connection
        /// <summary>
        /// A restart message and exit follow when setup reports a change, or whenever forced is
        /// true even if nothing changed.
        /// </summary>
        public static void RMSConfig(bool forced)
        {
            bool bChanged = ConfigManagement.ShowSetup(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            if (bChanged || forced)
            {
                System.Windows.Forms.MessageBox.Show(AppResource.GLOBLE_APP_RESTART, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Startup.Context.Exit(true);
            }
        }

        #endregion

        #region Admin
        /// <summary>
        /// Opens the database admin dialog for the current session and restarts the application
        /// only when that dialog reports a change.
        /// </summary>
        public static void RMSAdmin()
        {
            bool bChanged = DbManagement.ShowAdmin(Session, MELDADEX.POP.BO.BusinessRule.DbAdm);
            if (bChanged)
            {
                System.Windows.Forms.MessageBox.Show(AppResource.GLOBLE_APP_RESTART, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Startup.Context.Exit(true);
            }
        }
        #endregion

        #region About
        public static void About()
        {
            InfoManagement.ShowAbout(AppName, "2.0.0.0", Session);
        }
        #endregion

        #region BBSale

        /// <summary>
        /// Creates RRBB_Sale on first use, then adds one row per transaction entry whose item is in
        /// pop_RRBBItemsVw. A transaction qualifies when its number appears in RR_SerialEntry but
        /// not yet in RRBB_Sale, and new rows start with SerialID 0. Serial IDs are matched by
        /// comment first when the store records item comments, then rows still at 0 get an unused
        /// serial of the same item. Every exception is caught and dropped, so callers get no sign
        /// of failure.
        /// </summary>
        public static void BBSale()
        {
            try
            {
                string strSQL, strUpdate, strQuery, strInsert;
                DataSet dsData;
                int trno = 0, trenty = 0, iid = 0;
                if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "RRBB_sale"))
                {
                    string str = " CREATE TABLE [dbo].[RRBB_Sale]  (";
                    str += "  [ID] [int] IDENTITY(1,1) NOT NULL,";
                    str += "  [TrNo] [int] NOT NULL";
                    str += "  DEFAULT ((0)),";
                    str += "  [TrEntry] [int] NOT NULL";
                    str += "  DEFAULT ((0)),\t";
                    str += " [SerialID] [int] NOT NULL ";
                    str += "  DEFAULT ((0)),";
                    str += "  CONSTRAINT [PK_RRBB_Sale] PRIMARY KEY CLUSTERED";
                    str += "  (";
                    str += "  [ID] ASC)ON [PRIMARY]";
                    str += "  ) ON [PRIMARY]";
                    SqlHelper.ExecuteNonQuery(Session.ConnectionString, CommandType.Text, str);
                }

                // Runs after the insert and the comment pass, so it returns only the rows that
                // still have no serial.
                strSQL = " select RRBB_sale.TrNo,RRBB_sale.TrEntry,Transactionentry.Itemid from RRBB_sale "
                            + " inner join Transactionentry on Transactionentry.Id=RRBB_sale.TrEntry "
                            + " where Serialid=0 ";

                // The subquery skips serial IDs already stored for the same TrNo, so entries of
                // one transaction get different serials. Example: TrNo 500 has three entries of
                // item 7 and serials 11 and 12. The first update takes one of them, the second
                // takes the other, and the third finds none, so isnull stores 0. Note that
                // RR_SerialEntry.Transactionentryid is compared with the transaction number.
                strUpdate = " Update RRBB_sale set Serialid = " + " isnull(" + "  (select top 1 id from RR_SerialEntry "
                            + " where " + " Transactionentryid=@TRNO  "
                            + " and RR_SerialEntry.itemid=@IID  "
                            + " and RR_SerialEntry.id not in  "
                            + " ( select Serialid from RRBB_sale where  "
                            + " TrNo=@TRNO) " + " ), 0) "
                            + "  where TrNo=@TRNO and TrEntry=@TREN ";
                strQuery = "";
                // Because of the NOT IN on TrNo, a transaction is inserted only once: after any of
                // its entries are in RRBB_Sale, later calls add nothing for it.
                strInsert = " Insert into RRBB_Sale (TrNo,TrEntry) "
                            + " select Transactionentry.Transactionnumber, Transactionentry.ID from Transactionentry "
                            + "  INNER JOIN [pop_RRBBItemsVw] "
                            + "  ON Transactionentry.itemID = [pop_RRBBItemsVw].ID "
                            + " and  Transactionentry.Transactionnumber in ( "
                            + " SELECT distinct RR_SerialEntry.Transactionentryid FROM RR_SerialEntry "
                            + " INNER JOIN [pop_RRBBItemsVw] "
                            + " ON RR_SerialEntry.itemID = [pop_RRBBItemsVw].ID "
                            + " where " + " RR_SerialEntry.Transactionentryid not in "
                            + " (select TrNo from RRBB_sale))";

                SqlHelper.ExecuteNonQuery(Session.ConnectionString, CommandType.Text, strInsert);
                dsData = null;
                trno = 0; trenty = 0; iid = 0;

                // This pass sets SerialID for every row, not just the zero ones. It matches an
                // entry's non-empty comment against the serial number, which LIKE uses as the
                // pattern, so without wildcards it is an equality test.
                if (Session.Store.RecordItemComments)
                {
                    string str1 = " Update RRBB_sale set SerialID=B.ID " +
                                  " from ( " +
                                  " select RR_SerialEntry.id " +
                                  " ,transactionentry.Itemid,transactionentry.id as transactionentryid, " +
                                  " transactionentry.transactionnumber " +
                                  " from " +
                                  " transactionentry " +
                                  " inner join RR_SerialEntry on transactionentry.transactionnumber = RR_SerialEntry.transactionentryid " +
                                  " where " +
                                  " len(comment)>0 " +
                                  " and transactionentry.comment like (RR_SerialEntry.serialnumber) " +
                                  " ) as B " +
                                  " inner join " +
                                  " RRBB_sale on RRBB_sale.TrNo= B.transactionnumber " +
                                  " and RRBB_sale.TrEntry = B.transactionentryid ";
                    SqlHelper.ExecuteNonQuery(Session.ConnectionString, CommandType.Text, str1);

                }

                // Each row's update runs as its own statement, so later rows see the serials given
                // to earlier rows; the exclusion in strUpdate depends on that.
                dsData = SqlHelper.ExecuteDataset(Session.ConnectionString, CommandType.Text, strSQL);
                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    trno = Convert.ToInt32(dr["TrNo"]);
                    trenty = Convert.ToInt32(dr["TrEntry"]);
                    iid = Convert.ToInt32(dr["Itemid"]);

                    // The tokens are replaced as text on a fresh copy of the template for each
                    // row; replacing @TRNO first does not change @TREN, because neither token
                    // contains the other.
                    strQuery = strUpdate;
                    strQuery = strQuery.Replace("@TRNO", trno.ToString());
                    strQuery = strQuery.Replace("@IID", iid.ToString());
                    strQuery = strQuery.Replace("@TREN", trenty.ToString());
                    SqlHelper.ExecuteNonQuery(Session.ConnectionString, CommandType.Text, strQuery);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Utility
        private AppDb[] _dblist = null;
        /// <summary>
        /// Sets _skipTableCheck before delegating, so the inner overload logs on without
        /// credentials and skips schema install, InitSession, configuration registration and the
        /// GMROI check.
        /// </summary>
        public bool LoadAppForUtility(RmsAppConfig _config)
        {
            _skipTableCheck = true;
            // Registered under the delegate type, so code that resolves Action<string, char, int>
            // from the service provider can open dialogs by name.
            Action<string, char, int> dlgHandler = new Action<string, char, int>(dialogLaunchHandler);
            ServiceProvider.Instance.RegisterService(typeof(Action<string, char, int>), dlgHandler);
            return LoadAppForUtility("0", string.Empty, _config, true);
        }

        /// <summary>
        /// The name is lowercased before matching, so "Customer" also works, and only "customer" is
        /// handled. 'A' opens a card with no id, 'E' and 'C' open the card for id, and 'D' deletes
        /// through the card's CBO without showing anything. Other names and actions do nothing.
        /// </summary>
        private void dialogLaunchHandler(string dlgName, char action, int id)
        {
            string dlgNameUpdated = dlgName.ToLower();
            switch (dlgNameUpdated)
            {
                case "customer":
                    frmCustomerCard cls = new frmCustomerCard();
                    switch (action)
                    {
                        case 'A':
                            cls.OpenRecord(CardFormAction.A);
                            cls.ShowDialog();
                            break;
                        case 'E':
                            cls.OpenRecord(CardFormAction.E, id);
                            cls.ShowDialog();
                            break;
                        case 'C':
                            cls.OpenRecord(CardFormAction.C, id);
                            cls.ShowDialog();
                            break;
                        case 'D':
                            cls.CBO.Delete(id);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// False by default and set only by the one-argument overload; as an instance field it
        /// stays true on this object for any later call.
        /// </summary>
        private bool _skipTableCheck;
        /// <summary>
        /// Takes the saved config and overwrites its four connection fields in memory only; nothing
        /// is written back and the connection is not tested.
        /// </summary>
        public RmsAppConfig ConnectionThroughUtility(string Server, string Database, string User,
                                                        string Password)
        {
            RmsAppConfig _mconfig = ConfigManagement.ReadConfig(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            _mconfig.Database.Server = Server;
            _mconfig.Database.Database = Database;
            _mconfig.Database.User = User;
            _mconfig.Database.Password = Password;

            return _mconfig;
        }
        /// <summary>
        /// brule gets a non-null value on every pass, so the do/while body runs once, and a failed
        /// logon returns false right away.
        /// </summary>
        public bool LoadAppForUtility(string CashieruserId, string CashierPassword, RmsAppConfig _config, bool blnIsUtilitiesAdvancedRegistered)
        {

            POPBO brule = null;

            RmsAppConfig config = _config;
            Action<string, char, int> dlgHandler = new Action<string, char, int>(dialogLaunchHandler);
            ServiceProvider.Instance.RegisterService(typeof(Action<string, char, int>), dlgHandler);
            do
            {
                ExceptionMng.Mode = config.Exception;
                SessionApp session = new SessionApp(config.Database);
                // Report toolbar actions raised by this session are routed to the email handler
                // below.
                session.onActionPerfomed += new Action<ToolButtonEventArgs>(Session_onReportToolButtonClicked);

                brule = new POPBO(session);
                LogonResult res = LogonResult.Ok;
                // With the table check skipped, logon takes no credentials; otherwise the cashier
                // ID and password are checked.
                if (_skipTableCheck) res = brule.Logon(); else res = brule.Logon(CashieruserId, CashierPassword);
                if (res != LogonResult.Ok)
                    return false;
                AppDb dbadm = MELDADEX.POP.BO.BusinessRule.DbAdm;
                MELDADEX.RMS.AddOn.DataAccess dadm = new MELDADEX.RMS.AddOn.DataAccess(session.ConnectionString);
                SqlTransaction trn = null;
                SqlConnection cn = null;
                try
                {
                    if (!_skipTableCheck)
                    {
                        #region check table installation
                        IEnumerable<AppDb.AppDbAction> dbaction = dbadm.GetActionList_Install();

                        // On a database without RR_Application, every install action runs and the
                        // app version is stamped in one transaction, so a failure leaves neither
                        // half-done.
                        if (!RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "RR_Application"))
                        {
                            cn = new SqlConnection(session.ConnectionString);
                            cn.Open();
                            trn = cn.BeginTransaction();

                            foreach (AppDb.AppDbAction dba in dbaction)
                                DbAction.ExecuteScript(dba.Command, trn);

                            dadm.SetCurrentDbVersion(dbadm, dbadm.AppVersion, trn);

                            trn.Commit();
                        }

                        // The upgrade block runs only when the version read back is lower than the
                        // app version, and it reruns the full install action list, not a subset.
                        dadm.GetCurrentDbVersion(dbadm);
                        if (dbadm.AppVersion > dbadm.DbVersion)
                        {
                            // The database name is put into the SQL text; this runs on its own
                            // connection outside the transaction, so it stays in effect even if
                            // the scripts below are rolled back.
                            string strCompatibility = "if(select compatibility_level from sys.databases where name = '" + session.ConnectionParam.Database + "') <100  " +
                                               "ALTER DATABASE [" + session.ConnectionParam.Database + "] SET COMPATIBILITY_LEVEL = 100";
                            SqlHelper.ExecuteNonQuery(session.ConnectionString, CommandType.Text, strCompatibility.ToString());

                            cn = new SqlConnection(session.ConnectionString);
                            cn.Open();
                            trn = cn.BeginTransaction();

                            foreach (AppDb.AppDbAction dba in dbaction)
                                DbAction.ExecuteScript(dba.Command, trn);

                            MELDADEX.APP.Common.Helper.LegacyCashierPrivilegesResovler cashierPrivilegeTransformer = new MELDADEX.APP.Common.Helper.LegacyCashierPrivilegesResovler();
                            // The privilege repair uses the transaction's connection, so it
                            // commits or rolls back together with the scripts and the version
                            // stamp.
                            cashierPrivilegeTransformer.RepairAllCashierPrivileges(trn.Connection, trn);

                            dadm.SetCurrentDbVersion(dbadm, dbadm.AppVersion, trn);

                            trn.Commit();
                        }

                        #endregion
                    }

                    if (!_skipTableCheck)
                    {
                        RMSPOP.DB.DataAccess.InitSession(session);
                        MELDADEX.APP.Core.Shared.Configuration configuration = new MELDADEX.APP.Core.Shared.Configuration(session.Store);
                        ServiceProvider.Instance.RegisterService(typeof(MELDADEX.APP.Core.Shared.Contracts.IConfiguration), configuration);
                    }
                }
                catch (SqlException)
                {
                    // Rollback is tried only for SqlException and only while the transaction still
                    // has a connection, which is no longer the case after Commit; the exception is
                    // then rethrown.
                    if (trn != null && trn.Connection != null)
                        trn.Rollback();
                    throw;
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            } while (brule == null);

            #region V3.1 ALL MASTER  SECURITY

            // Set before the license check so that the check sees whether the advanced utilities
            // are registered.
            LicenseManagement.IsUtilitiesAdvancedRegistered = blnIsUtilitiesAdvancedRegistered;
            LicenseManagement.Check(brule.Session, brule);

            #endregion

            _form_app = new FormMngApp();
            _card_app = new FormCardMgt();
            _once_app = new FormOnceMgt();
            _look_app = new LookupMngApp();
            _form_res = new FormResource();
            // Created before Init, so the version helpers below work after this path even if Init
            // then fails.
            ObjDBVerUpdate = new MELDADEX.RMSPOP.DB.DbConfig(brule.Session, 1020);

            // On failure the new managers have already replaced the old ones, but _brule and the
            // inherited fields keep their previous values.
            if (!brule.Init(_skipTableCheck))
                return false;

            _brule = brule;

            _data_rms = _brule.DbRms;
            _table_schema = brule.TableSchema;
            _table_list = brule.TableList;
            _lookup = _look_app;
            _look_app.AccessManager = brule.AccessManager;

            brule.Session.UserSet.Read(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);
            // Unlike LoadApp, this path passes the MDI controller to the report manager.
            _rep_mgt = new RP.ReportMgt(_brule, MDIController);
            _rep_mgt.Broker.Load();
            _rep_mgt.Output = brule.Session.UserSet.PrintOutput;
            _rep_mgt.HyperLink += new HyperLinkEventHandler(_card_app.Hyperlink);
            FormIni.Read(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME);

            if (!_skipTableCheck)
            {
                brule.Session.GMROIViewable = brule.DbRms.DO.CommandGMROI.IsDBCompatibleForGMROI(brule.Session.ConnectionString);
            }
            return true;
        }
        #endregion

        #region OrderPrintEvent

        //Handle Report toolbar click  Email
        private void Session_onReportToolButtonClicked(ToolButtonEventArgs obj)
        {
            // The type test fails only for a null argument; after it, only the sender text "email"
            // has an effect, sending Params as text with two empty leading arguments.
            if (obj is ToolButtonEventArgs)
            {
                string tag = Convert.ToString(obj.Sender);
                if (tag != null)
                {
                    switch (tag)
                    {
                        case "email":
                            OrderPrintManager.SendEmail("", "", Convert.ToString(obj.Params));
                            break;
                    }
                }
            }
        }
        #endregion

        #region Nav
        /// <summary>
        /// Returns true whatever UpdateKey does; the result never reports whether the key was
        /// written.
        /// </summary>
        public bool UpdateVersion(int Id, string Text, string Data)
        {
            ObjDBVerUpdate.UpdateKey(Id, Text, Data);
            return true;
        }
        public bool DeleteVersion(int Id)
        {
            ObjDBVerUpdate.DeleteKey(Id);
            return true;
        }
        /// <summary>
        /// An empty stored value is reported as "0.0", so callers can treat a missing version as
        /// the lowest.
        /// </summary>
        public string GetDbVersion(int Id)
        {
            string strver = "";
            strver = ObjDBVerUpdate.ReadKey(Id);

            if (strver == "")
                strver = "0.0";
            return strver;
        }

        /// <summary>
        /// These three flags read from BRule, so they throw if read before a successful load.
        /// </summary>
        public bool IsEnableSerialNumber
        {
            get
            {
                return BRule.Configuration.EnableSerialNumber;
            }
        }
        public bool IsEnableAdvancedPOP
        {
            get
            {
                return BRule.Session.Config.IsEnableAdvPOP;
            }
        }
        public bool IsEnableUnidose
        {
            get { return BRule.Configuration.IsEnableUnidose; }
        }

        /// <summary>
        /// Checks only POD_Order, and on the connection string given, so it can be called before
        /// any session exists.
        /// </summary>
        public bool IsPOPTableCreated(string strConnection)
        {

            if (RMSPOP.DB.DataAccess.TableExists(strConnection, "POD_Order"))
            {

                return true;
            }
            else
                return false;
        }

        public void CheckReceiptColumn()
        {

        }

        #region FBA - 705   Add the IPR at POP.2008
        /// <summary>
        /// True only when all six tables exist; checking stops at the first one missing. It uses
        /// the current Session, so a load must come first.
        /// </summary>
        public bool CheckTablePOPSyn()
        {
            if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POD_Order"))
            {
                return false;
            }
            else if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POP_SerialDownLoad"))
            {
                return false;

            }
            else if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POD_OrderEntry"))
            {
                return false;

            }
            else if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POD_LotNumber"))
            {
                return false;
            }
            else if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POD_SerialNumber"))
            {
                return false;
            }
            else if (!RMSPOP.DB.DataAccess.TableExists(Session.ConnectionString, "POP_LotDownLoad"))
            {
                return false;
            }
            return true;
        }
        #endregion

        public void ExecuteFBCommand(int comamnd, string param)
        {
        }

        #endregion
        /// <summary>
        /// The 'as' cast gives null when context.Access is not the RMS type; the rule and lookup
        /// then get a null access manager, while the service is still registered with
        /// context.Access. If _brule is null the first line throws and the catch drops it, so
        /// nothing is changed.
        /// </summary>
        public void LoadSecurity(IBusinessContext context)
        {
            try
            {
                _brule.AccessManager = context.Access as RMS.BO.ContextAccessManagerRms;
                _look_app.AccessManager = _brule.AccessManager;
                ServiceProvider.Instance.RegisterService(typeof(ContextAccessManager), context.Access);
            }
            catch
            { }
        }
    }
}
