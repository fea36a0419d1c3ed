/*
 * Opens the back-office screens of the point-of-sale system, mostly MDI child list forms, and runs
 * a few store administration actions. Most openers follow one path: ActivateForm looks for an MDI
 * child whose Tag equals a fixed key and brings it forward; otherwise a new form is created,
 * Initialize is given a table definition from GlobalRMS.TableSchema, Open or OpenWiz loads it, and
 * only when both return true does OpenForm attach it under that key. OpenForm also stores the
 * controller in Global.MDIController, and a null controller shows the form modally. OpenQRPReport
 * builds report grids from report definitions, runs their setup SQL first, and sends drill-down
 * clicks back through _fList_onDrillDownFieldClicked and the two drill-down delegates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SelneRia.POS.Core.Shared;
using SelneRia.POS.Device.ReceiptPrinter;
using SelneRia.POS.Device.ReceiptPrinter.ReceiptPrintConfig;
using SelneRia.POS.Receipt;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.FormData;
using MELDADEX.POP.FormData.UpdateBatch;
using MELDADEX.POP.FormOther;
using MELDADEX.POP.PhoneCharge ;
using MELDADEX.POP.RP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RV;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.SR.Rules;
using MELDADEX.RMSPOP.Common.Preloader;
using MELDADEX.Reports.Core;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP.BO;
using SelneRia.POS.Receipt.ReceiptDesign;
using SelneRia.POS.Receipt.TemplateConfig;
using MELDADEX.APP.ServiceClient;
using MELDADEX.APP.ServiceClient.ServicesClient;
using MELDADEX.POP.FormFetch.Core;
using System.IO.Ports;
using WaitCursor = MELDADEX.RMSPOP.Forms.WaitCursor;

namespace MELDADEX.POP
{
    public class FormMngApp
    {
        public Action OpenCreateItemForm { get; set; }
        /// <summary>
        /// Callback for drill-down tables that _fList_onDrillDownFieldClicked does not handle
        /// itself. OpenQRPReport overwrites it on every call, so every open report grid uses the
        /// callback from the most recent call.
        /// </summary>
        private Action<string, int> _invokeDrillDown;
        /// <summary>
        /// Called for "customer" drill-downs with the table name and an unshown customer card, and
        /// for "ar_account" drill-downs with the table name and the record ID; when it is null
        /// those clicks do nothing after the rights check.
        /// </summary>
        public Action<string, object> invokeDrillDownWithForm { get; set; }
       
        public FormMngApp()
        {

        }

        /// <summary>
        /// If a child form assigned a specific key in his Tag,
        ///     then this method check if the child form already existing
        ///     and gets active to its parent form
        /// Other wise create a new instance in the other methods
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool ActivateForm(IMDIController parent, string key)
        {
            // With no controller there are no MDI children to search, so the modal path in
            // OpenForm always builds a new form.
            if (parent == null) return false;

            //No child allows to have the same tag key
            foreach (Form child in parent.Form.MdiChildren)
                if (child.Tag != null && child.Tag.ToString() == key)
                {
                    // Only the first child whose Tag text matches is activated; the caller then
                    // returns without creating anything.
                    child.Activate();
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Shows an already initialized form. A null parent gives a modal dialog that blocks until
        /// it closes; otherwise the form becomes a modeless MDI child and the call returns at once.
        /// In both cases Tag is set to key, and that is what ActivateForm compares against later.
        /// </summary>
        private void OpenForm(IMDIController parent, Form child, string key)
        {
            // This global is overwritten even with null, so after a modal open the global
            // controller is null until the next OpenForm call with a controller.
            Global.MDIController = parent;

            //  If the MDI is null, then it is executed in Modal State
            if (parent == null)
            {
                child.Tag = key;
                // Blocks here until the user closes the dialog.
                child.ShowDialog();
            }
            else
            {
                if (parent != null)
                {
                    IMDIChild MDIChild = child as IMDIChild;
                    // Only forms that implement IMDIChild report status changes to the controller;
                    // other forms are still shown, but nothing is wired to them.
                    if (MDIChild != null) MDIChild.StatusChanged += new StatusChangeEventHandler(parent.ChildStatusChanged);
                }

                // MdiParent must be set before Show so that the form opens inside the parent
                // window and not as a separate top-level window.
                child.MdiParent = parent.Form;

                // The key has to be in Tag before the form is visible, or a second request for the
                // same screen would not find it and would open a duplicate.
                child.Tag = key;
                child.Show();
            }
        }

        public void Close()
        {

        }

        #region Purchaser

        public void OpenPurchaser(IMDIController parent)
        {
            // The fixed key allows only one purchaser list per MDI parent; a repeat request just
            // focuses the window that is already open.
            if (ActivateForm(parent, "PURCHASER")) return;

            frmPurchaserList fList = new frmPurchaserList();

            // The nested ifs mean that a failed Initialize skips Open, and a failed Open leaves
            // the form unshown; in both cases nothing is attached and no message is shown here.
            if (fList.Initialize(GlobalRMS.TableSchema["Purchaser"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "PURCHASER");
        }

        #endregion

        #region PayTerm

        public void OpenPayTerm(IMDIController parent)
        {
            if (ActivateForm(parent, "PAYTERM")) return;

            frmPayTermList fList = new frmPayTermList();

            if (fList.Initialize(GlobalRMS.TableSchema["PayTerm"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "PAYTERM");
        }

        #endregion

        #region ShipVia

        public void OpenShipVia(IMDIController parent)
        {
            if (ActivateForm(parent, "SHIPVIA")) return;

            frmShipViaList fList = new frmShipViaList();

            if (fList.Initialize(GlobalRMS.TableSchema["ShipVia"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "SHIPVIA");
        }

        #endregion

        #region Batch

        /// <summary>
        /// Creates and opens the Batch list form
        /// </summary>
        /// <param name="parent">The parent form in the MDI</param>
        public void OpenBatch(IMDIController parent)
        {
            if (ActivateForm(parent, "BATCH")) return;

            frmBatchList fList = new frmBatchList(false);

            if (fList.Initialize(GlobalRMS.TableSchema["poh_Batch"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "BATCH");
        }

        #endregion

        #region Item

        public void OpenItem(IMDIController parent)
        {
            if (ActivateForm(parent, "ITEM12")) return;

            // The item list receives the shared drill-down helper as a delegate, so clicks inside
            // it open item details through FormDlg.DrillDownHelper and not through this class.
            frmItemList fList = new frmItemList(new Action<object, ActionType, Dictionary<string, string>>(FormDlg.DrillDownHelper.ShowItemDrillDown), false, false);

            if (fList.Initialize(GlobalRMS.TableSchema["Item"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "ITEM12");
        }

        #endregion

        #region Charge

        public void OpenCharge(IMDIController parent)
        {
            if (ActivateForm(parent, "CHARGE")) return;

            frmChargeList fList = new frmChargeList();

            if (fList.Initialize(GlobalRMS.TableSchema["Charge"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "CHARGE");
        }

        #endregion

        #region Inventory

        public void OpenInvtWksh(IMDIController parent)
        {
            //Check for duplicate form in MDIParent
            if (ActivateForm(parent, "INVTWKSH")) return;

            frmInvtWksh childForm = new frmInvtWksh();

            // Worksheets have no table definition to load; Initialize takes no arguments and
            // OpenWiz takes the place of Open, but the same "both must succeed" rule applies.
            if (childForm.Initialize())
                if (childForm.OpenWiz())
                    OpenForm(parent, childForm, "INVTWKSH");
        }

        #endregion

        #region Supplier

        public void OpenSupplier(IMDIController parent)
        {
            if (ActivateForm(parent, "SUPPLIER")) return;

            frmSupplierList fList = new frmSupplierList();

            if (fList.Initialize(GlobalRMS.TableSchema["Supplier"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "SUPPLIER");
        }

        /// <summary>
        /// Create and open supplier workshet
        /// </summary>
        /// <param name="parent"></param>
        public void OpenSupplierWksh(IMDIController parent)
        {
            if (ActivateForm(parent, "VENDWKSH")) return;

            frmVendWksh childForm = new frmVendWksh();

            if (childForm.Initialize())
                if (childForm.OpenWiz())
                    OpenForm(parent, childForm, "VENDWKSH");
        }

        #endregion

        #region Order

        /// <summary>
        /// Create and open the order list form
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="otype">ORDER or REQUEST</param>
        /// <param name="open">Opened or closed orders</param>
        public void OpenOrder(IMDIController parent, PurchaseOrderType otype, bool open)
        {
            //Check for duplicate form in MDIParent
            string Key = String.Format("ORDER{0}{1}", (int)otype, open);
            // The key combines the numeric value of otype with open formatted as "True" or
            // "False". For example, an otype whose value is 1 with open true gives "ORDER1True",
            // so open and closed lists of each type can be open side by side.
            if (ActivateForm(parent, Key)) return;

            frmOrderList fList = new frmOrderList();

            // SetOrder runs between Initialize and Open so that the list is already filtered by
            // type and state when it first loads.
            if (fList.Initialize(GlobalRMS.TableSchema["Order"], false))
                if (fList.SetOrder(otype, open, null, false))
                    if (fList.Open())
                        OpenForm(parent, fList, Key);
        }

        #endregion

        #region Receipt

        public void OpenReceipt(IMDIController parent, ReceiptType rtype)
        {
            //Check for duplicate form in MDIParent
            string Key = String.Format("RECEIPT{0}", (int)rtype);
            // One receipt list per receipt type; the numeric value of rtype is appended to
            // "RECEIPT".
            if (ActivateForm(parent, Key)) return;

            frmReceiptList fList = new frmReceiptList();

            if (fList.Initialize(GlobalRMS.TableSchema["Receipt"], false))
                if (fList.SetReceipt(rtype, null))
                    if (fList.Open())
                        OpenForm(parent, fList, Key);
        }

        #endregion

        #region Workshet (Request and Receive Transfer)

        public void OpenReqWksh(IMDIController parent,int ID,  PurchaseOrderType OType)
        {
            string Key = "";
            // ID and type make the key unique per document, e.g. ID 5 gives "REQWKSH5" for a
            // request and "WZ_TransferIN5_1" for transfers in. Each document gets its own window.
            if (OType == PurchaseOrderType.REQUEST)
            {
                Key = String.Format("REQWKSH{0}", ID);
            }
            else
            {
                Key = String.Format("WZ_TransferIN{0}_{1}", ID, (int)OType);
            }
            //Check for duplicate form in MDIParent
            if (ActivateForm(parent, Key)) return;

            // The type goes into the worksheet constructor, so one worksheet class serves both
            // requests and incoming transfers.
            frmReqWksh childForm = new frmReqWksh(OType);

            if (childForm.Initialize())
                if (childForm.OpenWiz())
                    OpenForm(parent, childForm, Key);
        }

        public void OpenReqWkshUD(IMDIController parent, int ID, PurchaseOrderType OType)
        {
            string Key = "";
            if (OType == PurchaseOrderType.REQUEST)
            {
                Key = String.Format("REQWKSHUD{0}", ID);
            }

            //Check for duplicate form in MDIParent
            if (ActivateForm(parent, Key)) return;

            // Tag "99" is in place only while Initialize and OpenWizUD run; OpenForm then replaces
            // it with Key, and that key is what ActivateForm matches on later.
            frmReqWksh childForm = new frmReqWksh(OType);
            childForm.Text = AppResource.LBL_PURCHASE_REQ_UNIDOSE;
            childForm.Tag = "99"; // 99 because it is not an existing purchase wizard key. this key is used to delete records where tag/key == TransactionBatch.TransKey 
            //In AddPurchaseRequestRecs method of boPOHeader class
            
            if (childForm.Initialize())
                if (childForm.OpenWizUD())
                    OpenForm(parent, childForm, Key);
        }
        #endregion

        #region Invoice

        public void OpenInvoice(IMDIController parent, InvoiceType itype, bool open)
        {
            //Check for duplicate form in MDIParent
            string Key = String.Format("INVOICE{0}{1}", (int)itype, open);
            if (ActivateForm(parent, Key)) return;

            frmInvoiceList fList = new frmInvoiceList();

            if (fList.Initialize(GlobalRMS.TableSchema["Invoice"], false))
                if (fList.SetInvoice(itype, open))
                    if (fList.Open())
                        OpenForm(parent, fList, Key);
        }

        public void OpenInvWksh(IMDIController parent, int ID)
        {
            //Check for duplicate form in MDIParent
            string Key = String.Format("INVWKSH{0}", ID);
            if (ActivateForm(parent, Key)) return;

            frmInvWksh childForm = new frmInvWksh();

            if (childForm.Initialize())
                if (childForm.OpenWiz())
                    OpenForm(parent, childForm, Key);
        }


        /// <summary>
        /// Returns the list already initialized but not opened or shown; the caller does both. Null
        /// means Initialize failed.
        /// </summary>
        public frmReceiptList GetReceipt()
        {
            frmReceiptList fList = new frmReceiptList();

            if (fList.Initialize(GlobalRMS.TableSchema["Receipt"], false))
                return fList;
            else
                return null;
        }

        #region Receipt (LookUp)

        public frmReceiptLines GetReceiptLines(bool lookup)
        {
            // Init Receipt Lines edit form
            frmReceiptLines fCard = new frmReceiptLines();

            // The lookup flag goes into Initialize unchanged, so the same card form can open
            // either as an editor or as a picker.
            if (fCard.Initialize(GlobalRMS.TableSchema["receiptentry"], lookup))
                return fCard;
            else
                return null;
        }

        #endregion

        #region Invoice (LookUp)

        public frmInvoiceLines GetInvoiceLines(bool lookup)
        {
            // Init Invoice Lines edit form
            frmInvoiceLines fCard = new frmInvoiceLines();

            if (fCard.Initialize(GlobalRMS.TableSchema["invoiceentry"], lookup))
                return fCard;
            else
                return null;
        }

        #endregion

        #endregion

        /// <summary>
        /// Creates the supplier item list
        /// </summary>
        /// <returns></returns>
        public frmSupplierItem GetSupplierItem()
        {
            // Like the other Get methods, this returns an initialized form for the caller to open
            // and show, or null when Initialize fails.
            frmSupplierItem fCard = new frmSupplierItem();

            if (fCard.Initialize(GlobalRMS.TableSchema["SupplierItem"], false))
                return fCard;
            else
                return null;
        }

        public frmItemMovement GetItemMovement()
        {
            frmItemMovement fList = new frmItemMovement();

            // This Initialize overload takes only the table definition, with no lookup flag.
            if (fList.Initialize(GlobalRMS.TableSchema["ItemMovement"]))
                return fList;
            else
                return null;
        }

        public void NewQuery(IMDIController parent)
        {
            // Numbering starts at 1 and goes up by one for each open child whose Name contains
            // "frmNewQuery". With two such windows open the new one is number 3 and its key is
            // "NewQuery3". The method reads parent.Form, so it needs a non-null controller.
            int query_num = 1;

            foreach (Form mdiChild in parent.Form.MdiChildren)
                if (mdiChild.Name.Contains("frmNewQuery"))
                    query_num++;

            // ActivateForm is not called, so each call opens another query window.
            frmNewQuery childForm = new frmNewQuery(query_num);
            OpenForm(parent, childForm, String.Format("NewQuery{0}", query_num));
        }


        #region RMS Items

        public void OpenRMSItem(IMDIController parent, int CashierID)
        {
            // The key "Items" keeps this to one item list per MDI parent.
            if (ActivateForm(parent, "Items")) return;

            frmCreateItemList frmCreateItem = new frmCreateItemList();
            // The cashier ID is set before Initialize so that the list has it when it loads.
            frmCreateItem.CashierID = CashierID;
            if (frmCreateItem.Initialize(GlobalRMS.TableSchema["ItemList"], false))
                if (frmCreateItem.Open())
                    OpenForm(parent, frmCreateItem, "Items");
        }

        /// <summary>
        /// Shows the item list as a modal picker and copies the chosen row into lookup. It returns
        /// true only when the user confirms with OK and GetRow succeeds; every other outcome
        /// returns false.
        /// </summary>
        public virtual bool LookupRMSItem(ILookupable lookup, DateTime timestamp, object[] TagAlongItem = null)
        {
            /* with addsubstitute, item_id in 'item substitute' table must be <> itemid in 'item matrix' */

            frmCreateItemList frmCreateItem = new frmCreateItemList();
            // Frame 1 of the stack is the method that called this one. Only a caller named exactly
            // "AddSubstitute" puts the list into substitute mode.
            string method = new StackTrace().GetFrame(1).GetMethod().Name;
            if (method.Equals("AddSubstitute"))
                frmCreateItem.IsUsedForAddingSubstitute = true;

            if (TagAlongItem != null)
            {
                // TagAlongItem needs at least three elements. The first is converted to Int16
                // and the second to Int32, so values outside those ranges throw.
                frmCreateItem.ItemTypeforComponentItem = Convert.ToInt16(TagAlongItem[0]);
                frmCreateItem.Matrix_AssemblyItemID = Convert.ToInt32(TagAlongItem[1]);
                frmCreateItem.Matrix_AssemblyItemCode = Convert.ToString(TagAlongItem[2]);
            }

            // When Initialize fails, the form is disposed at once and nothing is shown.
            if (!frmCreateItem.Initialize(GlobalRMS.TableSchema["ItemList"], true))
            {
                frmCreateItem.Dispose();
                frmCreateItem = null;

                return false;
            }

            // Tests if the form already opened, so do not open it again.
            // This is a test used to fix a bug with the
            // cashiers form when it is opened in the Item form
            if (frmCreateItem.Visible)
                return false;

            // The timestamp goes into Open; FindByID then positions the list on the record lookup
            // already holds, so the current item is selected when the dialog appears.
            if (frmCreateItem.Open(timestamp))
            {
                frmCreateItem.FindByID(lookup.ID);

                if (frmCreateItem.ShowDialog() == DialogResult.OK)
                {
                    // The result of GetRow is read before Dispose, because the form's data is
                    // released afterwards.
                    bool result = frmCreateItem.GetRow(lookup);
                    frmCreateItem.Dispose();
                    frmCreateItem = null;

                    return result;
                }
            }
            else
            {
                frmCreateItem.Dispose();
                frmCreateItem = null;
            }

            return false;
        }

        #endregion

        public void ShowReport(string ReportKey, Dictionary<string, string> filterExpression)
        {
            // Both calls go to the same shared report trigger; the report type is set first, then
            // the report runs with the filter dictionary passed in.
            MELDADEX.POP.FormDlg.DrillDownHelper.SRSession.ReportTrigger.SetReportType(ReportKey);
            MELDADEX.POP.FormDlg.DrillDownHelper.SRSession.ReportTrigger.TriggerReport(ReportKey, filterExpression);
        }

        #region Configuration

        public void OpenItemWizard(IMDIController parent)
        {
            // The wizard is shown modeless and owned by the MDI form. It is not tracked by key, so
            // each call opens another wizard, and it needs a non-null controller.
            frmItemWizard wiz = new frmItemWizard();
            wiz.InitForm();
            wiz.Show(parent.Form);
        }

        public void OpenRMSDepartment(IMDIController parent)
        {
            // Same list-opening pattern, but the key is held in a local variable.
            string key = "Departments";
            if (ActivateForm(parent, key)) return;

            frmCrDepartmentList fList = new frmCrDepartmentList();

            if (fList.Initialize(GlobalRMS.TableSchema["Department"], false))
                if (fList.Open())
                    OpenForm(parent, fList, key);
        }

        public void OpenRMSCategory(IMDIController parent)
        {
            if (ActivateForm(parent, "Categories")) return;

            frmCrCategoryList fList = new frmCrCategoryList();

            if (fList.Initialize(GlobalRMS.TableSchema["Category"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "Categories");
        }

        public void OpenItemMessage(IMDIController parent)
        {
            if (ActivateForm(parent, "ITEMMESSAGE")) return;

            frmCrItemMessageList fList = new frmCrItemMessageList();

            if (fList.Initialize(GlobalRMS.TableSchema["ItemMessage"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "ITEMMESSAGE");
        }

        public void OpenItemTax(IMDIController parent)
        {
            if (ActivateForm(parent, "ITEMTAX")) return;

            frmCrItemTaxList fList = new frmCrItemTaxList();

            if (fList.Initialize(GlobalRMS.TableSchema["ItemTax"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "ITEMTAX");
        }
        public void OpenLabelDesigner()
        {
            // A modal dialog with no owner and no key check.
            Form frmLabelDesigner = new frmLabelDesigner();
            frmLabelDesigner.ShowDialog();
        }

        public void OpenAdvItemUpdateWizard(IMDIController parent)
        {
            // The first dialog collects a filter; Cancel ends the method. The dialog itself is
            // also passed to the wizard together with its filter and a new business-rule object.
            frmUpdateItemOpen openUpdate = new frmUpdateItemOpen();
            if (openUpdate.ShowDialog() == DialogResult.OK)
            {
                rrFilterQuery filter = openUpdate.FilterQuery;
                // There is no ActivateForm check in this method, so each confirmed run creates a
                // new wizard window under the key "ADV_ITEM_UPDATE".
                frmUpdateItemWizard childFrmActiveItem = new frmUpdateItemWizard(filter, Global.BRule.Activator.AdvanceItemUpdateWizard(), openUpdate);
                if (childFrmActiveItem.Open())
                    OpenForm(parent, childFrmActiveItem, "ADV_ITEM_UPDATE");
            }
        }

        public void OpenQuantityDiscount(IMDIController parent)
        {
            if (ActivateForm(parent, "QtyDiscount")) return;

            frmDiscountList fList = new frmDiscountList();

            if (fList.Initialize(GlobalRMS.TableSchema["QtyDiscount"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "QtyDiscount");
        }

        public void OpenSalesTax(IMDIController parent)
        {
            if (ActivateForm(parent, "SALESTAX")) return;

            frmSalesTaxList fList = new frmSalesTaxList();

            if (fList.Initialize(GlobalRMS.TableSchema["SalesTax"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "SALESTAX");
        }

        public void OpenOfflineInv(IMDIController parent, int CashierID)
        {
            if (ActivateForm(parent, "OFFLINEINV")) return;

            frmOfflineInventory frmOffline = new frmOfflineInventory();
            // The cashier ID is set before Initialize, as in OpenRMSItem.
            frmOffline.CashierID = CashierID;
            if (frmOffline.Initialize(GlobalRMS.TableSchema["InventoryOffline"], false))
                if (frmOffline.Open())
                    OpenForm(parent, frmOffline, "OFFLINEINV");
        }

        public void OpenPhysicalInventory(IMDIController parent)
        {
            if (ActivateForm(parent, "INVENTORY")) return;

            frmPhysicalInventory childFrmPhysicalInventory = new frmPhysicalInventory();

            if (childFrmPhysicalInventory.Initialize(GlobalRMS.TableSchema["PhysicalInventory"], false))
                if (childFrmPhysicalInventory.Open())
                    OpenForm(parent, childFrmPhysicalInventory, "INVENTORY");
        }

        public void OpenReasonCode(IMDIController parent)
        {
            if (ActivateForm(parent, "ReasonCode")) return;

            frmReasonCodeList frmReasonCode = new frmReasonCodeList();

            if (frmReasonCode.Initialize(GlobalRMS.TableSchema["ReasonCode"], false))
                if (frmReasonCode.Open())
                    OpenForm(parent, frmReasonCode, "ReasonCode");
        }

        public void OpenNetDisplayChannels(IMDIController parent)
        {
            if (ActivateForm(parent, "DisplayChannel")) return;

            frmDisplayChannelsList fList = new frmDisplayChannelsList();

            if (fList.Initialize(GlobalRMS.TableSchema["NetDisplayChannel"], false))
                if (fList.Open())
                    OpenForm(parent, fList, "DisplayChannel");
        }

        #region TimeClock

        public void OpenTimeClock(IMDIController parent, Func<string> showCashierList)
        {
            if (ActivateForm(parent, "TimeClock")) return;

            // The list receives the caller's delegate for showing the cashier list and uses it
            // from inside the form.
            frmTimeClockList frmTimeClock = new frmTimeClockList(showCashierList);
            if (frmTimeClock.Initialize(GlobalRMS.TableSchema["TimeClock"], false))
                if (frmTimeClock.Open())
                    OpenForm(parent, frmTimeClock, "TimeClock");
        }

        #endregion

        public void OpenPasswordPolicy(IMDIController parent)
        {
            if (ActivateForm(parent, "PasswordPolicy")) return;

            frmPasswordPolicySettingCard frmPasswordSetting = new frmPasswordPolicySettingCard();
            // The policy card is opened in Edit mode on record 0 and is loaded before it is shown
            // modally, owned by the MDI form. It is never attached under "PasswordPolicy", so the
            // key check above finds nothing from this method.
            if (frmPasswordSetting.OpenRecord(CardFormAction.Edit, 0))
            {
                frmPasswordSetting.LoadPasswordPolicy();
                frmPasswordSetting.ShowDialog(parent.Form);
            }
        }

        #region Receipt Formats

        public void OpenReceiptFormats(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_RECEIPTFORMATS")) return;

            frmReceiptFormatList frmReceiptFormatslist = new frmReceiptFormatList();
            if (frmReceiptFormatslist.Initialize(GlobalRMS.TableSchema["ReceiptFormat"], false))
                if (frmReceiptFormatslist.Open())
                    OpenForm(parent, frmReceiptFormatslist, "DB_RECEIPTFORMATS");
        }

        #endregion

        #region Registers

        public void OpenRegister(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_REGISTERS")) return;

            frmRegistersList frmRegisterslist = new frmRegistersList();
            if (frmRegisterslist.Initialize(GlobalRMS.TableSchema["Registers"], false))
                if (frmRegisterslist.Open())
                    OpenForm(parent, frmRegisterslist, "DB_REGISTERS");

        }

        #endregion

        #region POSTaskPad

        public void OpenPOSTaskPad(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_POSTaskPad")) return;

            frmPOSTaskPadList frmPOSTaskPadlist = new frmPOSTaskPadList();
            if (frmPOSTaskPadlist.Initialize(GlobalRMS.TableSchema["TaskPad"], false))
                if (frmPOSTaskPadlist.Open())
                    OpenForm(parent, frmPOSTaskPadlist, "DB_POSTaskPad");
        }

        #endregion

        #region Checks

        public void OpenChecks(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_CHECKS")) return;

            frmCheckList frmCheckslist = new frmCheckList();
            if (frmCheckslist.Initialize(GlobalRMS.TableSchema["Checks"], false))
                if (frmCheckslist.Open())
                    OpenForm(parent, frmCheckslist, "DB_CHECKS");
        }

        #endregion

        #region CustomButton

        public void OpenCustomPosButton(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_CUSTOMPOSBUTTON")) return;

            frmCustomButtonList frmCustomPOSButtonlist = new frmCustomButtonList();
            if (frmCustomPOSButtonlist.Initialize(GlobalRMS.TableSchema["CustomButtons"], false))
                if (frmCustomPOSButtonlist.Open())
                    OpenForm(parent, frmCustomPOSButtonlist, "DB_CUSTOMPOSBUTTON");
        }

        #endregion

        #region UserRole

        public void OpenPOSUserRoles(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_POS_USER_ROLES")) return;

            frmUserRoleList frmUserRoleslist = new frmUserRoleList(RolesType.POS);
            if (frmUserRoleslist.Initialize(GlobalRMS.TableSchema["UserRole"], false))
                if (frmUserRoleslist.Open())
                    OpenForm(parent, frmUserRoleslist, "DB_POS_USER_ROLES");
        }

        #region Post Closed Batches

        public void OpenPostClosedBatches(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_Post_Closed_Batches")) return;

            // Global.Session is cast to SessionRMS; any other session type throws
            // InvalidCastException here. The form gets the connection string, the logged-in user's
            // ID and the store ID as text, and opens modally.
            frmPostClosedBatches frmPostClosedBatches = new frmPostClosedBatches(((SessionRMS)Global.Session).ConnectionString, Global.BRule.Login.User.ID, ((SessionRMS)Global.Session).Store.ID.ToString());
            frmPostClosedBatches.ShowDialog();
        }

        #endregion

        #region Update Batch Info

        public void OpenUpdateBatchInfoList(IMDIController parent)
        {
            if (ActivateForm(parent, "UPDATE_BATCHINFO_LIST")) return;

            frmUpdateBatchInfoList fUpdBatchInfo = new frmUpdateBatchInfoList();
            // The table definition is built here and not looked up by name: the table is named
            // "UpdateBatchInfo", its key column is "ID", and its columns come from the schema
            // entry of the same name.
            rrTable batchInfoTable = new rrTable("UpdateBatchInfo", "UpdateBatchInfo", "ID");
            GlobalRMS.TableSchema.AddColumns(batchInfoTable, "UpdateBatchInfo"); 
            
            if (fUpdBatchInfo.Initialize(batchInfoTable, false))
                if (fUpdBatchInfo.Open())
                    OpenForm(parent, fUpdBatchInfo, "UPDATE_BATCHINFO_LIST");
        }

        public void UpdateBatchInfo(IMDIController parent)
        {
            string rptInst = "BatchInfo";
            // The report broker creates the "BatchInfo" report; if it returns null the method ends
            // without a message.
            roBase drillReport = Global.Report.Broker.Create(rptInst);
            if (drillReport == null) return;
            using (frmReport fReport = new frmReport())
            {
                // Returns quietly if the options dialog fails to initialize or is not closed with
                // OK; the using block disposes the dialog on every path.
                if (!fReport.Init(drillReport)) return;
                if (fReport.ShowDialog() != DialogResult.OK) return;
                // The user's choices are saved into the report before GetData, so the query runs
                // with those settings.
                fReport.Save(drillReport);

                // The wait cursor covers both the data fetch and the printing; with no data
                // nothing is printed and an error message is shown.
                using (new WaitCursor())
                {
                    // Get data from data base.
                    if (drillReport.GetData())
                        // Print Report.
                        drillReport.PrintOut();
                    else
                        GlobalRMS.HandleError(AppResource.ERR_MSG_NO_DATA + ".");
                }
            }
            }

            #endregion

        #endregion

        #region UserRole

        public void OpenManagerUserRoles(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_MANAGER_USER_ROLES")) return;

            frmUserRoleList frmUserRoleslist = new frmUserRoleList(RolesType.Manager);
            if (frmUserRoleslist.Initialize(GlobalRMS.TableSchema["UserRole"], false))
                if (frmUserRoleslist.Open())
                    OpenForm(parent, frmUserRoleslist, "DB_MANAGER_USER_ROLES");
        }

        #endregion

        #region Layouts

        public void OpenLayouts(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_Layouts")) return;

            frmLayoutList frmLayoutList = new frmLayoutList();
            if (frmLayoutList.Initialize(GlobalRMS.TableSchema["MELDADEX_Layout"], false))
                if (frmLayoutList.Open())
                    OpenForm(parent, frmLayoutList, "DB_Layouts");
        }

        #endregion

        #region Panels

        public void OpenPanels(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_Panels")) return;

            frmPanelList frmPanelList = new frmPanelList();
            if (frmPanelList.Initialize(GlobalRMS.TableSchema["MELDADEX_Panel"], false))
                if (frmPanelList.Open())
                    OpenForm(parent, frmPanelList, "DB_Panels");
        }

        #endregion

        #region Tares

        public void OpenTares(IMDIController parent)
        {
            if (ActivateForm(parent, "DB_Tares")) return;

            frmTareList frmTareList = new frmTareList();
            if (frmTareList.Initialize(GlobalRMS.TableSchema["MELDADEX_WAM_TareConfig"], false))
                if (frmTareList.Open())
                    OpenForm(parent, frmTareList, "DB_Tares");
        }

        #endregion

        #region Payment Profile

        public void OpenProfile(IMDIController parent, Action<int> showAccountRecord)
        {
            if (ActivateForm(parent, "PAYMENT_PROFILE")) return;

            frmPaymentProfileList frmPaymentProfilelist = new frmPaymentProfileList();
            // Both handlers are attached before Initialize and Open, so the list can raise them as
            // soon as it loads. Account requests go straight to the caller's delegate;
            // receipt-history requests come back to this class.
            frmPaymentProfilelist.onOpenAccountInfo += showAccountRecord;
            frmPaymentProfilelist.onOpenReceiptHistory += this._PaymentProfile_onOpenReceiptHistory;
            if (frmPaymentProfilelist.Initialize(GlobalRMS.TableSchema["PSEFTPROFILE"], false))
                if (frmPaymentProfilelist.Open())
                    OpenForm(parent, frmPaymentProfilelist, "PAYMENT_PROFILE");
        }

        #endregion

        #region Payment Profile

            void _PaymentProfile_onOpenReceiptHistory(int ProfileId)
            {
                // Forwards the profile ID from the list's event to the history opener below.
                OpenCreditCardTranHistory(ProfileId);
            }


            public void OpenCreditCardTranHistory(int ProfileId)
            {
                // The list is filtered to the given profile ID through its constructor.
                MELDADEX.RMSPOP.Forms.frmReceiptReprintList CreditCardprintlist = new MELDADEX.RMSPOP.Forms.frmReceiptReprintList(ProfileId);

                if (CreditCardprintlist.Initialize(GlobalRMS.TableSchema["PSAUTHTRANSACTION"], false))
                {
                    // With a null controller, OpenForm shows the history modally, so each request
                    // opens a new dialog and no key check applies.
                    if (CreditCardprintlist.Open())
                        OpenForm(null, CreditCardprintlist, "TRANHISTORY");
                }

            }

        #endregion

        #region Device Profile

        public void OpenDeviceProfile(IMDIController parent)
        {
            if (ActivateForm(parent, "PAYMENT_DEVICEPROFILE")) return;

            frmPaymentDeviceProfileList frmPaymentDeviceProfilelist = new frmPaymentDeviceProfileList();
            if (frmPaymentDeviceProfilelist.Initialize(GlobalRMS.TableSchema["PSEFTDEVICEPROFILE"], false))
                if (frmPaymentDeviceProfilelist.Open())
                    OpenForm(parent, frmPaymentDeviceProfilelist, "PAYMENT_DEVICEPROFILE");
        }

        #endregion

        #region Functionality Profile

        public void OpenfunctProfile(IMDIController parent)
        {
            if (ActivateForm(parent, "PAYMENT_FUNCTPROFILE")) return;

            frmPaymentFunctionalityProfileList frmPaymentFunctionalityProfilelist = new frmPaymentFunctionalityProfileList();
            if (frmPaymentFunctionalityProfilelist.Initialize(GlobalRMS.TableSchema["PSEFTFUNCTIONALITYPROFILE"], false))
                if (frmPaymentFunctionalityProfilelist.Open())
                    OpenForm(parent, frmPaymentFunctionalityProfilelist, "PAYMENT_FUNCTPROFILE");
        }

        #endregion

        #region Purchase Limits

        public void OpenPurchaseLimit(IMDIController parent)
        {
            if (ActivateForm(parent, "PURCH_LIMIT")) return;

            frmPurchaseLimitList frmPurchaseLimitList = new frmPurchaseLimitList();
            if (frmPurchaseLimitList.Initialize(GlobalRMS.TableSchema["purchaselimit"], false))
                if (frmPurchaseLimitList.Open())
                    OpenForm(parent, frmPurchaseLimitList, "PURCH_LIMIT");
        }

        #endregion

        #region Pole Display

        public void OpenPoleDisplay(IMDIController parent)
        {
            if (ActivateForm(parent, "PoleDisplay")) return;

            frmPoleDisplayList frmPoleDisplayList = new frmPoleDisplayList();
            if (frmPoleDisplayList.Initialize(GlobalRMS.TableSchema["PoleDisplayMessage"], false))
                if (frmPoleDisplayList.Open())
                    OpenForm(parent, frmPoleDisplayList, "PoleDisplay");
        }

        #endregion

        #region POS Profile

        public void OpenPOSProfile(IMDIController parent)
        {
            if (ActivateForm(parent, "POSProfile")) return;

            frmPOSProfileList frmPOSProfileList = new frmPOSProfileList();
            if (frmPOSProfileList.Initialize(GlobalRMS.TableSchema["posprofile"], false))
                if (frmPOSProfileList.Open())
                    OpenForm(parent, frmPOSProfileList, "POSProfile");
        }

        #endregion

        #region Tender Types

        public void OpenTenderTypes(IMDIController parent)
        {
            if (ActivateForm(parent, "TENDER")) return;

            frmRMSTenderList frmRMSTenderList = new frmRMSTenderList();
            if (frmRMSTenderList.Initialize(GlobalRMS.TableSchema["TenderTypes"], false))
                if (frmRMSTenderList.Open())
                    OpenForm(parent, frmRMSTenderList, "TENDER");
        }

        #endregion

        /// <summary>
        /// Shipping carrier lists
        /// </summary>
        /// <param name="parent"></param>
        public void OpenShippingCarrier(IMDIController parent)
        {
            if (ActivateForm(parent, "SHIPCAR")) return;

            frmShippingCarrierList frmShippingCarrier = new frmShippingCarrierList();
            if (frmShippingCarrier.Initialize(GlobalRMS.TableSchema["ShippingCarrier"], false))
                if (frmShippingCarrier.Open())
                    OpenForm(parent, frmShippingCarrier, "SHIPCAR");
        }

        /// <summary>
        /// Sales Rep Lists
        /// </summary>
        /// <param name="parent"></param>
        public void OpenSalesRepresentative(IMDIController parent)
        {
            if (ActivateForm(parent, "SALESREP")) return;

            frmSalesRepresentativeList frmSalesRepList = new frmSalesRepresentativeList();
            if (frmSalesRepList.Initialize(GlobalRMS.TableSchema["SalesRepresentative"], false))
                if (frmSalesRepList.Open())
                    OpenForm(parent, frmSalesRepList, "SALESREP");
        }

        public void OpenItemProperties(IMDIController parent)
        {
            if (ActivateForm(parent, "ItemCustomProperties")) return;

            frmItemCustomPropertyList fItemProperty = new frmItemCustomPropertyList();
            if (fItemProperty.Initialize(GlobalRMS.TableSchema["ItemCustomProperty"], false))
                if (fItemProperty.Open())
                    OpenForm(parent, fItemProperty, "ItemCustomProperties");
        }

        /// <summary>
        /// Passed to frmStoreConfiguration.LoadConfig to choose which group of store settings the
        /// dialog shows.
        /// </summary>
        public enum EnumDisplayStoreDetails
        {
            All,
            AdvancedItemSetup,
            Order
        }

        public void OpenStoreConfiguration(IMDIController controller)
        {
            // Short form: no mask editor handler, no module context, and every settings group.
            OpenStoreConfiguration(controller, null, null, EnumDisplayStoreDetails.All);
        }

        public void OpenStoreConfiguration(IMDIController controller, Func<string, string> maskEditorHandler, IModuleContext context, EnumDisplayStoreDetails storeDetails)
        {
            frmStoreConfiguration frmSC = new frmStoreConfiguration(context);
            // LoadConfig runs before OpenRecord, so the handler and the section choice are in
            // place before the record loads. The dialog is modal and owned by controller.Form, so
            // controller must not be null.
            frmSC.LoadConfig(maskEditorHandler, storeDetails);

            if (frmSC.OpenRecord(CardFormAction.Edit))
                frmSC.ShowDialog(controller.Form);
        }


        public void OpenCustomerPolicy(IMDIController controller)
        {
            frmCustomerPolicy cp = new frmCustomerPolicy();
            // The policy card opens in Append mode and is shown only if the record opens.
            if (cp.OpenRecord(CardFormAction.Append))
                cp.ShowDialog(controller.Form);
        }

        /// <summary>
        /// Opens the item Settings card form
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="context"></param>
        public void OpenItemSettings(IMDIController controller, Func<string, string> maskEditorHandler, IModuleContext context, EnumDisplayStoreDetails storeDetails)
        {
            frmItemSettings itemSettings = new frmItemSettings(context);
            if (itemSettings.OpenRecord(CardFormAction.Edit,0))
                itemSettings.ShowDialog(controller.Form);
        }
        #endregion

        #region "Customers"

        public void OpenCustomers(IMDIController parent, Action<long> showAccountRecord, Func<string> showCashierList)
        {
            if (ActivateForm(parent, "CUSTOMERS")) return;

            frmCustomerList frmCashierslist = new frmCustomerList(showAccountRecord, showCashierList);
            if (frmCashierslist.Initialize(GlobalRMS.TableSchema["Customer"], false))
                if (frmCashierslist.Open())
                    OpenForm(parent, frmCashierslist, "CUSTOMERS");
        }

        #endregion

        public void BackupDatbase()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = "C:\\";
            saveDialog.Filter = "Backup files (*.bck)|*.bck|All files (*.*)|*.*";
            saveDialog.ShowDialog();

            // The result of ShowDialog is not checked; a cancelled dialog leaves FileName empty,
            // and that empty name is what skips the backup.
            if (saveDialog.FileName != "")
            {
                //collect sql server details
                RmsAppConfig _appConfig = ConfigManagement.ReadConfig(BusinessRule.Const.REG_APP_NAME);

                // The backup form gets the connection settings read from the application
                // configuration and the chosen file path; the first argument is passed as null.
                frmBackupOrRestore fTran = new frmBackupOrRestore(null, _appConfig, saveDialog.FileName);
                fTran.ShowDialog();
            }
        }

        public void OpenCreateDbWizard(IMDIController parent)
        {
            if (ActivateForm(parent, "CREATE_DB")) return;

            frmCreateDBWizard wizCrDb = new frmCreateDBWizard();
            // The wizard is owned by the MDI form and runs modally; it is not attached under
            // "CREATE_DB".
            wizCrDb.Owner = parent.Form;
            DialogResult dRet = wizCrDb.ShowDialog();

            if (dRet == DialogResult.OK)
            {
            }
        }

        public void SetNextTransNumber()
        {
            try
            {
                boTransactionOperations TransactionOperationsRule = Global.BRule.Activator.TransactionOperations();
                int returnValue = TransactionOperationsRule.GetLastTransactionNumber();
                // The proposed number is one more than the last one used; if the last transaction
                // number is 1500, the form opens with 1501.
                int nextTranNumber = returnValue + 1;
                // The question text comes from the business rule. Yes opens the number form and No
                // shows a cancellation notice.
                DialogResult dRet = MessageBox.Show(TransactionOperationsRule.getString(), AppResource.STORE_OPR_ADMIN, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (dRet == DialogResult.Yes)
                {
                    frmTransactionNumber frmForm = new frmTransactionNumber(TransactionOperationsRule, nextTranNumber);
                    frmForm.ShowDialog();
                }
                else if (dRet == DialogResult.No)
                {
                    MessageBox.Show(AppResource.MSG_OPRT_CANCELLED, AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (InvalidCastException)
            {
                // A failed cast from the business layer is raised again as
                // InvalidDatabaseException.
                throw new InvalidDatabaseException();
            }
        }

        /// <summary>
        /// This event occurs when the "Translation Editor" menu is clicked.
        /// Translation Editor is being displayed
        /// </summary>
        public void Resource(IMDIController parent)
        {
            if (ActivateForm(parent, "Resource")) return;

            // The resource editor opens as an ordinary MDI child under the key "Resource".
            MELDADEX.APP.ResMgr.frmResEditor frmResX = new MELDADEX.APP.ResMgr.frmResEditor();
            OpenForm(parent, frmResX, "Resource");
        }

        public void DeleteTransactions()
        {
            try
            {
                boDeleteTransactions DeleteTransactionsRule;
                // Deletion needs two Yes answers in a row; a No at either step shows the same
                // cancellation message and deletes nothing.
                DialogResult dRet = MessageBox.Show(AppResource.WARNING_REMOVE_ALL_SALES_INFOR + " " + AppResource.MSG_FOR_CONTINUE + "?", AppResource.STORE_OPR_ADMIN, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (dRet == DialogResult.Yes)
                {
                    DialogResult dRetForm = MessageBox.Show(AppResource.WARNING_DELETE_SALES_INFOR + "?", AppResource.STORE_OPR_ADMIN, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (dRetForm == DialogResult.Yes)
                    {
                        // The default values are updated only after the deletion call returns.
                        DeleteTransactionsRule = Global.BRule.Activator.DeleteTransactions();
                        DeleteTransactionsRule.DeleteTransactions();
                        DeleteTransactionsRule.UpdateDefaultValues();

                        MessageBox.Show(AppResource.VAL_SALES_DATA_DELETED, AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (dRetForm == DialogResult.No)
                    {
                        MessageBox.Show(AppResource.VAL_OPRT_HAS_CANCELLED, AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                else if (dRet == DialogResult.No)
                {
                    MessageBox.Show(AppResource.VAL_OPRT_HAS_CANCELLED, AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (SqlException)
            {
                // Database errors from either call are raised again as InvalidDatabaseException,
                // and the SqlException's message is not carried into it.
                throw new InvalidDatabaseException();
            }
        }

        public void DeleteAuditLogs()
        {
            try
            {
                // The rule object is created before the form and handed to it, so a database error
                // while creating it is caught and converted the same way.
                boDeleteAuditLogs DeleteAuditLogsRule = Global.BRule.Activator.DeleteAuditLogs();
                frmDeleteAuditLog frmForm = new frmDeleteAuditLog(DeleteAuditLogsRule);
                frmForm.ShowDialog();
            }
            catch (SqlException)
            {
                throw new InvalidDatabaseException();
            }
        }

        public void ChangeCollation()
        {
            boChangeCollation ChangeCollationRule = Global.BRule.Activator.ChangeCollation();
        }

        public List<string> Reindex(IMDIController controller)
        {
            try
            {
                boReindex ReindexRule = Global.BRule.Activator.ReIndex();
                // The table list is read before the user is asked and is returned whatever the
                // answer, so a No still gives the caller the list.
                List<string> TablesList = ReindexRule.GetTables();

                DialogResult dRet = MessageBox.Show(AppResource.MSG_ASK_FOR_REBUILD_INDEXES + "?", AppResource.STORE_OPR_ADMIN, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dRet == DialogResult.Yes)
                {
                    frmReindex frmForm = new frmReindex();
                    // The reindex form is created without the rule or the table list.
                    frmForm.ShowDialog();
                }

                return TablesList;
            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message);
                // A database error is shown in a plain message box and the method returns null, so
                // callers must handle a null list.
                return null;
            }
        }

        #region Journal Viewer

        /// <summary>
        /// Open Journal Viewer Form with out an filters
        /// </summary>
        /// <param name="parent"></param>
        public void Open_JournalViewer(IMDIController parent)
        {
            string moduleKey = "JOURNAL_VIWER";

            if (ActivateForm(parent, moduleKey)) return;
            
            // Init loads the viewer with no filters before it is attached under "JOURNAL_VIWER".
            frmJournalViewer _frmJournalViewer = new frmJournalViewer();
            _frmJournalViewer.Init();

            OpenForm(parent, _frmJournalViewer, moduleKey);
        }

        /// <summary>
        /// Open Journal Viewer with Batchnumber and Transaction number as filters
        /// </summary>
        /// <param name="batchNumber">Batch numebr to set filter</param>
        /// <param name="transactionNumber">Transaction umber to set filter</param>
        public void Open_JournalViewer(int batchNumber, int transactionNumber)
        {
            string moduleKey = "JOURNAL_VIWER";
            // With a null controller ActivateForm always returns false, so each call opens a new
            // modal viewer already filtered to the batch and transaction.
            if (ActivateForm(null, moduleKey)) return;

            frmJournalViewer _frmJournalViewer = new frmJournalViewer();
            _frmJournalViewer.InitWithBatchAndTransactionNumber(batchNumber, transactionNumber);

            OpenForm(null, _frmJournalViewer, moduleKey);
        }

        #endregion

        #region Open Qrp Reports
        /// <summary>
        /// Builds a grid report from a stored definition. The method runs the definition's setup
        /// SQL and procedure, turns each filterable column into a filter column of an in-memory
        /// table, adds any extra filters, and attaches the grid under the query name. Any
        /// exception, including a badly formed fileName, is caught at the end and shown through
        /// GlobalRMS.HandleError.
        /// </summary>
        public void OpenQRPReport(IMDIController parent, string fileName, Action<string, int> openDrillDown, object filter = null)
        {
            try
            {
                // The callback is stored before the key check, so it is replaced even when an
                // existing report window is only brought forward.
                _invokeDrillDown = openDrillDown;
                // fileName must hold the query name and a second part separated by "$_#_$". For
                // example, "Sales$_#_$def" gives the key and caption "Sales" and passes "def" to
                // the report builder. Without a second part, indexing throws and the error handler
                // shows the message.
                string[] queryParts = fileName.Split(new string[] { "$_#_$" }, StringSplitOptions.RemoveEmptyEntries);
                string queryName = queryParts[0];

                if (ActivateForm(parent, queryName)) return;

                // The definition is read with the session's connection string;
                // Global.BRule.Session must be a SessionRMS, or the cast throws.
                ReportDefinition reportDef = ReportBuilder.GetReportDefinition(queryParts[1],
                                                             ((SessionRMS)Global.BRule.Session).ConnectionString);

                string tableName = "Table1";
                // The grid's table definition starts empty and has no key column; the loop over
                // report columns below fills it.
                rrTable table = new rrTable(tableName, tableName, "");

                using (SqlConnection sqlConn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
                {
                    sqlConn.Open();
                    SqlCommand cmd = new SqlCommand(string.Empty, sqlConn);
                    // A setup batch that starts with one of these words, in any letter case, is
                    // run as it stands; any other batch may be the name of a stored procedure with
                    // its arguments.
                    string[] sqlCatagories = new string[] { "SELECT", "CREATE", "INSERT", "UPDATE", "DELETE", "DROP", "ALTER", "IF", "EXECUTE", "EXEC" };

                    foreach (var preQryString in reportDef.Summary.PreQueries)
                    {
                        // Each pre-query can hold several batches separated by "[GO]"; empty
                        // pieces are dropped and each remaining piece runs as its own command, in
                        // order.
                        var splittedByContinuousContent = preQryString.Value.Split(new string[] { "[GO]" }, StringSplitOptions.RemoveEmptyEntries);

                        string sqlPreQry = string.Empty;
                        foreach (var qry in splittedByContinuousContent)
                        {
                            sqlPreQry = qry.Trim();

                            if (!sqlCatagories.Any(k => sqlPreQry.StartsWith(k, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                // The procedure name is the text before the first space, or the
                                // whole batch when there is no space. For "usp_Fill 5" the name is
                                // "usp_Fill".
                                string procName = sqlPreQry.Trim().Substring(0, sqlPreQry.IndexOf(" ") == -1 ? sqlPreQry.Length : sqlPreQry.IndexOf(" "));
                                // Counts procedures (types P and PC) with that name. The name goes
                                // in as a parameter, so it is never joined into this lookup query.
                                cmd.CommandText = @" SELECT count(*) FROM sys.objects WHERE object_id = OBJECT_ID(@procName)
                                AND type IN(N'P', N'PC')";
                                cmd.Parameters.AddWithValue("@procName", procName);

                                bool isSp = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                                // The same command object is reused for every batch, so the
                                // parameter must be removed before the next lookup adds it again.
                                cmd.Parameters.Clear();
                                if (isSp)
                                {
                                    // A batch that names an existing procedure is run with EXEC in
                                    // front; for the example above the command becomes "EXEC
                                    // usp_Fill 5". The untrimmed batch text is used here.
                                    cmd.CommandText = "EXEC " + qry;
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    cmd.CommandText = qry;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                cmd.CommandText = qry;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(reportDef.Summary.ProcedureCall))
                    {
                        // The report's procedure runs only after all setup batches. The command
                        // type is switched only at this point, because the setup batches above are
                        // plain text commands.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = reportDef.Summary.ProcedureCall;
                        cmd.ExecuteNonQuery();
                    }
                    sqlConn.Close();
                }
                

                // Only columns that allow filtering get a filter column; the rest are left out of
                // the grid's filter table.
                foreach (Column column in reportDef.Columns)
                {
                    SortedDictionary<string, string> hasOption = null;
                    string tmpColumnName = null;

                    if (!column.FilterDisabled)
                    {
                        rrTableColumn tableColumn;
                        if (!string.IsNullOrEmpty(column.Formula))
                        {
                            switch (column.DataType)
                            {
                                case ColumnDataType.Discrete:
                                    if (column.ExtractedFormula != null && column.ExtractedFormula.Count > 0)
                                    {
                                        // A Discrete formula column becomes an option column only
                                        // when at least one extracted value is non-empty. Its
                                        // options come from those values, and the 9 and the null
                                        // are passed to the column constructor as they stand.
                                        if (column.ExtractedFormula != null && column.ExtractedFormula.Any(x => Convert.ToString(x.Value).Length > 0))
                                        {
                                            tableColumn = new rrTableColumn(column.Title.ToFormattedSqlColumnTitle(),
                                                                                                   column.Title,
                                                                                                   rrTableColumnType.ptCustomOption,
                                                                                                   9,
                                                                                                   GetFilterFieldOptionValueList(column.ExtractedFormula),
                                                                                                   null);

                                            // The option column's values are treated as text,
                                            // whatever the report column's type.
                                            tableColumn.SourceColumnType = typeof(string);
                                        }
                                        else
                                            tableColumn = new rrTableColumn(column.Title.ToFormattedSqlColumnTitle(),
                                                                            column.Title,
                                                                            GetColumnType(column.DataType));
                                    }
                                    else
                                        tableColumn = new rrTableColumn(column.Title.ToFormattedSqlColumnTitle(),
                                                                        column.Title,
                                                                        GetColumnType(column.DataType));
                                    break;
                                default:
                                    tableColumn = new rrTableColumn(column.Title.ToFormattedSqlColumnTitle(),
                                                                    column.Title,
                                                                    GetColumnType(column.DataType));
                                    break;
                            }
                            // Every formula column is placed in table "A", whichever branch built
                            // it.
                            tableColumn.Table = "A";
                        }
                        else
                            tableColumn = new rrTableColumn(column.Title.ToFormattedSqlColumnTitle(),
                                                            column.Title,
                                                            GetColumnType(column.DataType));
                        // Fillable assertion here
                        var fillableDetails = FillableColumnValuesHolder.GetFillableTableAndColumnName(column);
                        // A fillable column replaces the type, name, field, parameter and table
                        // chosen above, so it becomes a custom option column even when it already
                        // had a formula.
                        if (fillableDetails != null)
                        {
                            // Only these three drill-down fields, compared without regard to case,
                            // become the parameter; any other fillable column uses the first item
                            // returned by the lookup.
                            bool doUseDrillDownField = !string.IsNullOrWhiteSpace(column.DrillDownFieldName) && (
                                column.DrillDownFieldName.Equals("Item.SubDescription1", StringComparison.OrdinalIgnoreCase) ||
                                column.DrillDownFieldName.Equals("Item.SubDescription2", StringComparison.OrdinalIgnoreCase) ||
                                column.DrillDownFieldName.Equals("Item.SubDescription3", StringComparison.OrdinalIgnoreCase)
                                );

                            tableColumn.SubType = (int)rrTableColumnOptionStyle.Both;
                            // The option values are integers only for Integer columns; every other
                            // data type takes text.
                            tableColumn.SourceColumnType = column.DataType == ColumnDataType.Integer ? typeof(int) : typeof(string);

                            tableColumn.Type = rrTableColumnType.ptCustomOption;
                            tableColumn.Name = column.Title.ToFormattedSqlColumnTitle();
                            tableColumn.Field = column.Title.ToFormattedSqlColumnTitle();
                            tableColumn.Param = doUseDrillDownField ? column.DrillDownFieldName : fillableDetails.Item1;
                            tableColumn.Table = "A";
                        }

                        // A hidden column has no table and takes its name and field from
                        // FieldName, not from the title. This step runs last, so it overrides the
                        // fillable settings above.
                        if (column.ColNotDisplayable)
                        {
                            tableColumn.ColNotDisplayble = true;
                            tableColumn.Table = string.Empty;
                            tableColumn.Name = tableColumn.Field = column.FieldName.ToSqlColumnNamedFormat();
                        }

                        table.AddColumn(tableColumn);
                        // The link back lets the report find the filter column that belongs to
                        // each of its columns.
                        column.FilterColumn = tableColumn;
                    }
                }

                #region Filter Settings
                // Only a List<Filter> is added; null or any other object type is ignored without a
                // message.
                List<Filter> fltr = filter as List<Filter>;

                if (fltr != null)
                    reportDef.Filters.AddRange(fltr);

                #endregion

                frmGridReport fList = new frmGridReport(reportDef);
                // Drill-down clicks in the grid are handled by this class; the window caption is
                // the query name.
                fList.onDrillDownFieldClicked += this._fList_onDrillDownFieldClicked;
                fList.Text = queryParts[0];

                // The grid is attached under the query name only when Initialize with the built
                // table and Open both succeed.
                if (fList.Initialize(table, false))
                    if (fList.Open())
                        OpenForm(parent, fList, queryName);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Maps a report column's data type to the column style used for its filter column; any
        /// type not listed gets ptNormal.
        /// </summary>
        private MELDADEX.RMSPOP.DB.rrTableColumnType GetColumnType(MELDADEX.Reports.Core.ColumnDataType columnType)
        {
            switch (columnType)
            {
                case MELDADEX.Reports.Core.ColumnDataType.Integer:
                    return rrTableColumnType.ptWordCase;
                case MELDADEX.Reports.Core.ColumnDataType.DateTime:
                    return rrTableColumnType.ptDateTime;
                case MELDADEX.Reports.Core.ColumnDataType.Boolean:
                    return rrTableColumnType.ptCheckBox;
                case MELDADEX.Reports.Core.ColumnDataType.Time:
                    return rrTableColumnType.ptTime;
                case MELDADEX.Reports.Core.ColumnDataType.String:
                    return rrTableColumnType.ptUpperCase;
                case MELDADEX.Reports.Core.ColumnDataType.Float:
                    return rrTableColumnType.ptNegative;
                case MELDADEX.Reports.Core.ColumnDataType.Discrete:
                    return rrTableColumnType.ptNormal;
                case MELDADEX.Reports.Core.ColumnDataType.UnicodeString:
                    return rrTableColumnType.ptWordCase;
                default:
                    return rrTableColumnType.ptNormal;
            }
        }

        /// <summary>
        /// Builds the option list as "value:value;" for each entry, in key order; the keys
        /// themselves are not used. For the values "Open" and "Closed" the result is
        /// "Open:Open;Closed:Closed;", and an empty dictionary gives an empty string.
        /// </summary>
        private string GetFilterFieldOptionValueList(SortedDictionary<string, string> options)
        {
            string fltrOptVal = string.Empty;
            foreach (var opt in options)
            {
                fltrOptVal += (string)opt.Value + ":" + (string)opt.Value + ";";
            }
            return fltrOptVal;
        }

        /// <summary>
        /// Chooses a target from the clicked cell's table name, compared in lower case. Some tables
        /// open a modal card here, customer and account go to invokeDrillDownWithForm after a
        /// rights check, a transaction opens the journal viewer, "order" and an empty name do
        /// nothing, and any other name goes to _invokeDrillDown.
        /// </summary>
        private void _fList_onDrillDownFieldClicked(DrillDownData drData, Form frm)
        {
            if ((drData == null)) return;

            switch (drData.TableName.ToLower())
            {
                case "item":
                    OpenCardForm<frmCreateItem>(drData.ID, frm);
                    break;
                case "department":
                    OpenCardForm<frmDepartment>(drData.ID, frm);
                    break;
                case "category":
                    OpenCardForm<frmCategory>(drData.ID, frm);
                    break;
                case "register":
                    OpenCardForm<frmRegistersCard>(drData.ID, frm);
                    break;
                case "supplier":
                    OpenCardForm<frmSupplierCard>(drData.ID, frm);
                    break;
                case "order":
                    break;
                case "customer":
                    // Without the customer-list right, a warning is shown and nothing opens.
                    if (!((ContextAccessManager)Global.BRule.AccessManager).Probe(ManagerRights.Customer.CUSTOMERS))
                    {
                        MessageBox.Show(ResAppText.ErrorAccessDenied(AppResource.MENU_CUSTOMER), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // The customer card is created and loaded but not shown; showing it is left to
                    // the invokeDrillDownWithForm delegate.
                    frmCustomerCard customerCard = CreateCardForm<frmCustomerCard>(drData.ID, frm);
                    if (invokeDrillDownWithForm != null)
                        invokeDrillDownWithForm(drData.TableName, customerCard);
                    break;
                case "ar_account":
                    if (!((ContextAccessManager)Global.BRule.AccessManager).Probe(ManagerRights.Customer.ACCOUNT))
                    {
                        MessageBox.Show(ResAppText.ErrorAccessDenied(AppResource.FRM_NAME_ACCOUNT), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // Only the table name and the record ID go to the delegate; no form is created
                    // here.
                    if (invokeDrillDownWithForm != null)
                        invokeDrillDownWithForm(drData.TableName, drData.ID);
                    break;
                case "transaction":
                    // The ID is used as the transaction number and BatchNumber as the batch
                    // filter, so the viewer opens modally on that single transaction.
                    this.Open_JournalViewer(drData.BatchNumber, drData.ID);
                    break;
                case "":
                    //Do not open any form
                    break;
                default:
                    // A null delegate leaves unknown tables without any action.
                    if (_invokeDrillDown != null)
                        _invokeDrillDown(drData.TableName, drData.ID);
                    break;
            }
        }

        /// <summary>
        /// The record is loaded before the card gets its navigator, and the card is then shown
        /// modally. frm must implement IParentNavigator, or the cast throws.
        /// </summary>
        void OpenCardForm<T>(int ID, Form frm) where T : frmBaseCard, new()
        {
            T childForm = new T();
            childForm.OpenDrillDownRecord(ID);
            childForm.Navigator = (IParentNavigator)frm;
            childForm.ShowDialog();
        }

        /// <summary>
        /// Same set-up as OpenCardForm, but the card is returned unshown, so the caller decides how
        /// to show it.
        /// </summary>
        T CreateCardForm<T>(int ID, Form frm) where T : frmBaseCard, new()
        {
            T childForm = new T();
            childForm.OpenDrillDownRecord(ID);
            childForm.Navigator = (IParentNavigator)frm;
            return childForm;
        }

        /// <summary>
        /// Gives the same results as GetColumnType except for UnicodeString, which has no case here
        /// and so gets ptNormal from the default branch.
        /// </summary>
        private MELDADEX.RMSPOP.DB.rrTableColumnType GetColumnDataType(MELDADEX.Reports.Core.ColumnDataType colType)
        {
            switch (colType)
            {
                case MELDADEX.Reports.Core.ColumnDataType.Integer:
                    return rrTableColumnType.ptWordCase;
                case MELDADEX.Reports.Core.ColumnDataType.DateTime:
                    return rrTableColumnType.ptDateTime;
                case MELDADEX.Reports.Core.ColumnDataType.Boolean:
                    return rrTableColumnType.ptCheckBox;
                case MELDADEX.Reports.Core.ColumnDataType.Time:
                    return rrTableColumnType.ptTime;
                case MELDADEX.Reports.Core.ColumnDataType.String:
                    return rrTableColumnType.ptUpperCase;
                case MELDADEX.Reports.Core.ColumnDataType.Float:
                    return rrTableColumnType.ptNegative;
                case MELDADEX.Reports.Core.ColumnDataType.Discrete:
                    return rrTableColumnType.ptNormal;
                default:
                    return rrTableColumnType.ptNormal;
            }
        }

        #endregion 
    }
}
