/*
 * Loads one item into the item card and prepares the card's controls for a new, copied or existing
 * item. InitRecord loads the main business object `BO` and a separate purchase object `_boItem`,
 * binds the supplier and cost grids to `_boItem`, and then calls the base InitRecord. After that,
 * InitRecordControl fills the combos, the tax fields and the unit-of-measure fields, and the
 * cashier's price and cost rights are applied. Navigate moves to another row of the owning list
 * form. For some item types it resets the card to a blank new item instead. InitRecord sets
 * `_action`, `_boItem` and `_isCopy` before InitRecordControl reads them, so the order of those
 * calls matters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.Framework.License;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.SR.Rules;
using SelneRia.POS.BO.Providers;
using SelneRia.POS.Core.Shared;
using SelneRia.POS.Device;
using MELDADEX.RMS.AddOn.Data;
using MELDADEX.RMS.AddOn.SharedTypes;
using MELDADEX.RMS.AddOn.SharedTypes.Code;
using MELDADEX.RMS.AddOn.SharedTypes.DB;
using MELDADEX.RMS.BO;
using SelneRia.POS.Receipt;
using SelneRia.POS.Receipt.TemplateRecords;
using MELDADEX.RMS.AddOn.AddOnData;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        /// <summary>
        /// Moves to the item chosen by `action` in the owning `frmCreateItemList`.
        /// `NavigateOtherItemIsDifferentItemType` tells InitRecord whether to give the card its
        /// normal "new item" caption or an empty one.
        /// </summary>
        protected override void Navigate(int action)
        {
            // The flag is set before the list is asked for a row, so it already holds while
            // `GetNavigatedItem` runs.
            this.NavigateOtherItemIsDifferentItemType = true;
            // With no owner form, or when the list has no row in that direction, the method
            // returns and the card stays on its current record.
            DataRowView row = base.Owner != null ? ((frmCreateItemList)base.Owner).GetNavigatedItem(action) : null;
            if (row == null) return;
            int ID = Conversions.ToInteger(row.Row["ItemID"]);
            ItemType? ItemType = (ItemType?)Conversions.ToInteger(row.Row["ItemType"]);
            // Item types other than 4, 8 and 2 are opened in this card through the normal
            // navigator. The flag is cleared first, so any "new" InitRecord that runs during
            // navigation gets the normal caption and serial setting.
            if (!ItemType.HasValue || (Conversions.ToInteger(ItemType) != 4 && Conversions.ToInteger(ItemType) != 8 && Conversions.ToInteger(ItemType) != 2))
            {
                this.NavigateOtherItemIsDifferentItemType = false;
                this.Navigator.Navigate(action, this);
            }
            else
            {
                // For item types 4, 8 and 2, the list itself moves on, and this card is reset to a
                // blank new record with an empty caption.
                this.NavigateOtherItemIsDifferentItemType = true;
                ((frmCreateItemList)base.Owner).Navigate(action, 0, 0);
                // ID 0 with `New` makes InitRecord call `BO.InitRec()` and build a fresh
                // `_boItem`, so nothing from the previous item stays in the card.
                InitRecord(CardFormAction.New, 0);
                // Every HOME ribbon group except NAV and EXIT is hidden, so from this blank card
                // the user can only navigate again or close.
                for (int i = 0; i < this.ultraTB.Ribbon.Tabs["HOME"].Groups.Count; i++)
                {
                    if (this.ultraTB.Ribbon.Tabs["HOME"].Groups[i] == this.ultraTB.Ribbon.Tabs["HOME"].Groups["NAV"]
                        || this.ultraTB.Ribbon.Tabs["HOME"].Groups[i] == this.ultraTB.Ribbon.Tabs["HOME"].Groups["EXIT"])
                        this.ultraTB.Ribbon.Tabs["HOME"].Groups[i].Visible = true;
                    else
                        this.ultraTB.Ribbon.Tabs["HOME"].Groups[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Throws a PermissionException before any setup when the session lacks the Merchandising
        /// ITEM right, so no part of the card opens without that right.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            // Kiểm tra quyền
            if (!Global.BRule.AccessManager.Probe(MELDADEX.APP.Common.ManagerRights.Merchandising.ITEM)) throw new MELDADEX.APP.Core.PermissionException(MELDADEX.APP.Resources.ResAppText.ErrorAccessDenied("Item"));

            base.InitForm(readOnly);

            //Set property ShowInTaskbar
            this.ShowInTaskbar = !readOnly;

            //Event 59189 RPOS - Tools-Item -  Allow incorrect cost or replacement cost to be saved for item with many suppliers
            this.ugSupl.DisplayLayout.Override.AllowUpdate = readOnly ? DefaultableBoolean.False : DefaultableBoolean.True;
            // The supplier and cost grids accept edits only when the card is not read-only.
            this.ugCost.DisplayLayout.Override.AllowUpdate = readOnly ? DefaultableBoolean.False : DefaultableBoolean.True;

            //Set property ShowInTaskbar
            this.ShowInTaskbar = !readOnly;

            //Printing Stamp
            InitStamp();

            //-- 59242 [RPOS Enhance].ISSUE#105: "Add Item" menu does not function correctly.
            _calledFromSupplierID = 0;

            // Always returns true once the permission check has passed.
            return true;
        }

        // Hàm khởi tạo thông tin TAX
        private void InitItemTAX()
        {
            // The "RMS" button is checked whenever the purchase tax group is not -1, and -1 is the
            // "no tax group" value. UpdateFieldTax then uses the same test to lock the combo.
            StateEditorButton taxCheck = (StateEditorButton)this.cmbItemPurchaseTax.ButtonsRight["RMS"];
            taxCheck.Checked = !(this._boItem.Current.Purchase.TaxGroupID == -1);
            UpdateFieldTax();
        }
        /// <summary>
        /// Locks or unlocks the unit-of-measure, child-reorder, do-not-order and purchase-tax
        /// controls together. Combos are made read-only, while the check box and the RMS button are
        /// disabled.
        /// </summary>
        private void UpdateFieldStatus(bool disable)
        {
            cmbUnitOfMeasure.ReadOnly = disable;
            cmbPurchaseUOM.ReadOnly = disable;
            cmbPurchUOM1.ReadOnly = disable;
            cmbPurchUOM2.ReadOnly = disable;
            cmbPurchUOM3.ReadOnly = disable;
            numPurchUOM1.ReadOnly = disable;
            numPurchUOM2.ReadOnly = disable;
            numPurchUOM3.ReadOnly = disable;
            cmbChildReorder.ReadOnly = disable;
            this.chkDoNotOrder.Enabled = !disable;
            cmbItemPurchaseTax.ButtonsRight["RMS"].Enabled = !disable;
        }
        /// <summary>
        /// The purchase tax combo is editable only when a tax group is set and the card itself is
        /// not read-only. Its shown value is always the purchase `TaxCode`.
        /// </summary>
        private void UpdateFieldTax()
        {
            POP.BO.boItem.borPurchaseItem purchase = this._boItem.Current.Purchase;
            this.cmbItemPurchaseTax.ReadOnly = purchase.TaxGroupID == -1 || base.ReadOnly;
            this.cmbItemPurchaseTax.Value = purchase.TaxCode;
        }

        /// <summary>
        ///     Khởi tạo thông tin tính tiền
        /// </summary>
        private void InitItemUOM()
        {
            // Rebuilds the purchase-UOM combo from `_boItem.Current.Purchase`. Entry 0 is the base
            // unit, and entries 1 to 3 are the alternate purchase units.
            MELDADEX.POP.BO.boItem.borPurchaseItem purchase = this._boItem.Current.Purchase;
            int purchaseUOM = purchase.PurchaseUOM;
            this.cmbPurchaseUOM.Items.Clear();
            // When the base unit ID is 0, a single space is shown so that entry 0 still exists and
            // can be selected.
            this.cmbPurchaseUOM.Items.Add(0, purchase.UnitOfMeasureID == 0 ? " " : this._boItem.BaseUOM[purchase.UnitOfMeasureID].Code);
            // A unit slot is listed when it is valid or when it is the slot already saved as the
            // purchase UOM. For example, with purchaseUOM 2, slot 1 valid and slot 2 invalid, the
            // entries are 0, 1 and 2, so the saved choice can still be shown.
            for (int index = 1; index <= 3; ++index)
            {
                if (purchase.IsValidUOM(index) || index == purchaseUOM)
                    this.cmbPurchaseUOM.Items.Add(index, this._boItem.BaseUOM[purchase.PurchUOMID(index)].Code);
            }
            // The value is set after the items are added, because it selects the entry whose data
            // value matches the saved slot number.
            this.cmbPurchaseUOM.Value = purchaseUOM;
            this.txtPurchaseUOM.Text = purchase.UOMName;
        }

        // Cap nhat trang thai save
        protected override void EnableSaveAndCloseCentralMode()
        {
            // The SAVE1 tool is enabled with no condition.
            this.ultraTB.Ribbon.Tabs["HOME"].Groups["SAVE"].Tools["SAVE1"].SharedProps.Enabled = true;
        }

        /// <summary>
        ///     Hàm test để gán cho property BO.
        /// </summary>
        /// <returns>
        /// </returns>
        private MELDADEX.RMSPOP.Forms.borItem test()
        {
            // Copies the quantity, price, sale-price and sale-date fields of `BO.Current` into a
            // new borItem. Each value is passed through the VB `Conversions` helpers for its
            // target type.
            MELDADEX.RMSPOP.Forms.borItem boItem = new MELDADEX.RMSPOP.Forms.borItem
            {
                Quantity = Conversions.ToDouble(this.BO.Current.Quantity),
                Price = Conversions.ToDecimal(this.BO.Current.Price),
                PriceA = Conversions.ToDecimal(this.BO.Current.PriceA),
                PriceB = Conversions.ToDecimal(this.BO.Current.PriceB),
                PriceC = Conversions.ToDecimal(this.BO.Current.PriceC),
                SalePrice = Conversions.ToDouble(this.BO.Current.SalePrice),
                SaleStartDate = Conversions.ToDate(this.BO.Current.SaleStartDate),
                SaleEndDate = Conversions.ToDate(this.BO.Current.SaleEndDate)
            };
            return boItem;
        }

        /// <summary>
        ///     Các chức năng khởi tạo và cập nhật (New/Update).
        /// </summary>
        /// <param name="action">
        /// </param>
        /// <param name="ID">
        /// </param>
        /// <returns>
        /// </returns>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // A Save or Refresh opens the item shown again: the card stays on its tab (and keeps
            // that tab's tools) rather than on the General tab that SetDetails selects.
            var shownTab = action != CardFormAction.New && ID == this.RecordID ? this.TabItem.ActiveTab : null;
            // `_action` is stored first, because AssignPriceAndCostRights reads it later to decide
            // whether the cost boxes stay editable.
            this._action = action;
            this._gmroiViewer = null;
            this._showedPictureValMessage = false;

            // `flag` records whether the main item loaded. initPurchase still runs when it is
            // false, and only afterwards does the method return false.
            bool flag;
            if (action == CardFormAction.New)
            {
                if (ID == 0)
                {
                    flag = this.BO.InitRec();
                }
                else
                {
                    // A "new" record with a non-zero ID is a copy. The source item is loaded, then
                    // its KPI data, order history, ordering guidance, sale history and lookup code
                    // are emptied, so the copy starts without them.
                    flag = this.BO.Load(ID);
                    this.BO.Current.KPIData?.Clear();
                    this.BO.Current.OrderHistory?.Clear();
                    this.BO.Current.OrderingGuidance?.Clear();
                    this.BO.Current.SaleHistory?.Clear();
                    this.BO.Current.ItemLookupCode = "";
                }
                // When Navigate reset the card for a different item type, the caption is left
                // empty and the serial option is not touched.
                if (!this.NavigateOtherItemIsDifferentItemType)
                {
                    this.Text = AppResource.FRM_NAME_ITEM + " : " + AppResource.TXT_NEW;
                    this.optSerialCount.Value = enumSerialNumberCount.NoSerialsAllowed;
                }
                else this.Text = string.Empty;
            }
            else
            {
                flag = this.BO.Load(ID);
                // Before an existing item is edited, its stock, price, cost, sale and tare fields
                // are snapshotted into a borRmsItem.
                MELDADEX.RMSPOP.Forms.borRmsItem current = new MELDADEX.RMSPOP.Forms.borRmsItem
                {
                    Quantity = Conversions.ToDouble(this.BO.Current.Quantity),
                    QuantityCommitted = Conversions.ToDouble(this.BO.Current.QuantityCommitted),
                    Price = Conversions.ToDecimal(this.BO.Current.Price),
                    PriceA = Conversions.ToDecimal(this.BO.Current.PriceA),
                    PriceB = Conversions.ToDecimal(this.BO.Current.PriceB),
                    PriceC = Conversions.ToDecimal(this.BO.Current.PriceC),
                    SalePrice = Conversions.ToDecimal(this.BO.Current.SalePrice),
                    SaleType = this.BO.Current.SaleType,
                    SaleStartDate = this.BO.Current.SaleStartDate,
                    SaleEndDate = this.BO.Current.SaleEndDate,
                    BinLocation = this.BO.Current.BinLocation,
                    BuydownPrice = this.BO.Current.BuydownPrice,
                    BuydownQuantity = this.BO.Current.BuydownQuantity,
                    Cost = this.BO.Current.Cost,
                    ReplacementCost = this.BO.Current.ReplacementCost,
                    RestockLevel = this.BO.Current.RestockLevel,
                    ReorderPoint = this.BO.Current.ReorderPoint,
                    PriceLowerBound = this.BO.Current.PriceLowerBound,
                    PriceUpperBound = this.BO.Current.PriceUpperBound,
                    MSRP = this.BO.Current.MSRP,
                    LastReceived = this.BO.Current.LastReceived,
                    TareWeight = this.BO.Current.TareWeight,
                    TareWeightPercent = this.BO.Current.TareWeightPercent
                };
                // The snapshot is stored on `BO` as `_beforeItemupdate`, so the values from before
                // the edit can be reached later.
                this.BO._beforeItemupdate = current;

                if (this.BO.Current.Description != "")
                    this.Text = AppResource.FRM_NAME_ITEM + " : " + this.BO.Current.Description + " - " + this.BO.Current.ItemLookupCode;
                else this.Text = AppResource.FRM_NAME_ITEM + " : " + this.BO.Current.ItemLookupCode;
            }
            // The purchase object follows the same three cases as `BO`: a copy through InitCopy,
            // which also sets `_isCopy`; a plain Load for an existing item; or a fresh boItem for
            // ID 0.
            if (ID != 0)
            {
                if (action == CardFormAction.New) { _boItem.InitCopy(ID, POP.BO.boItemEditMode.All); this._isCopy = true; }
                else _boItem.Load(ID, POP.BO.boItemEditMode.All);
            }
            else { _boItem = new POP.BO.boItem(Global.BRule); _boItem.InitRec(POP.BO.boItemEditMode.All); }

            // Rebinds the supplier and cost grids to the `_boItem` just prepared. This must run
            // after `_boItem` is replaced, or the grids would stay bound to the old storage.
            initPurchase(ID);
            if (!flag) return false;

            // Each record gets its own ItemModelExt, and its grid-format and property-changed
            // events are hooked before the base InitRecord runs.
            extendedObject = new ItemModelExt();
            extendedObject.FormatExtendedGrid += this.FrmCreateItem_FormatExtendedGrid;
            extendedObject.PropertyChanged += this.ExtendedObject_PropertyChanged;
            base.InitRecord(action, ID);

            base.ActiveControl = this.txtItemlookupcode;
            this.InitRecordControl();
            // Selecting the remembered tab after InitRecordControl overrides the General tab
            // chosen by SetDetails.
            if (shownTab != null) shownTab.Selected = true;
            this.AssignAdditionalLabel();

            // InitRecordControl has already applied the rights once. They are applied again here
            // after AssignAdditionalLabel.
            this.AssignPriceAndCostRights();

            // When the store option is on, the three sub-description boxes show a drop-down and
            // suggest earlier values. Otherwise both features are turned off.
            if (((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.Item_ShowPreviouslyDefinedItemSubDescriptions == true)
            {
                this.txtSubDescription1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                this.txtSubDescription2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                this.txtSubDescription3.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;

                this.txtSubDescription1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                this.txtSubDescription2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                this.txtSubDescription3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;

                // When the loader returns null, the boxes keep the data sources they already had.
                var subDescriptions = MELDADEX.RMSPOP.Forms.Item.LoadSubDescriptions();
                if (subDescriptions != null)
                {
                    // The result is indexed 1, 2 and 3, one per sub-description box.
                    this.txtSubDescription1.DataSource = subDescriptions[1];
                    this.txtSubDescription2.DataSource = subDescriptions[2];
                    this.txtSubDescription3.DataSource = subDescriptions[3];
                }
            }
            else
            {
                this.txtSubDescription1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                this.txtSubDescription2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                this.txtSubDescription3.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                this.txtSubDescription1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                this.txtSubDescription2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                this.txtSubDescription3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            }

            // The item as its boxes show it is the item loaded: only what the user changes after marks it.
            GetDetails().IsDirty = false;

            return true;
        }

        /// <summary>
        ///     Assign rights for price
        /// </summary>
        private void AssignPriceAndCostRights()
        {
            // The cost can be edited(VA,VB,VC,RC) when the role has 'View Cost Information' right
            bool allowedViewCost = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;
            // The price can be edited(PA,PB,PC,MRSP,LowerBound,UpperBound) when the cashier has 'Allow to access Pricing' right
            bool allowedAccessPricing = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;

            // Every price and cost box first gets the `_disableReadEdit` appearance. Only the
            // Enabled settings below differ by right.
            this.txtGCost.Appearance =
                this.txtPCost.Appearance =
                this.txtReplacementcost.Appearance =
                this.txtGProfitMargin.Appearance =
                this.txtPProfitMargin.Appearance =
                this._disableReadEdit;

            this.txtGPrice.Appearance =
                this.txtPPrice.Appearance =
                this.txtPriceA.Appearance =
                this.txtPriceB.Appearance =
                this.txtPriceC.Appearance =
                this.txtMSRP.Appearance =
                this.txtLowerBound.Appearance =
                this.txtUpperBound.Appearance =
                this._disableReadEdit;

            // The view-cost right alone controls the three cost boxes, and the profit margins need
            // both the view-cost and the pricing rights. For example, a cashier who can view cost
            // but not access pricing can edit costs but not margins or prices.
            txtGCost.Enabled = txtPCost.Enabled = txtReplacementcost.Enabled = allowedViewCost;
            txtGProfitMargin.Enabled = txtPProfitMargin.Enabled = allowedViewCost & allowedAccessPricing;
            if (allowedViewCost)
            {
                // The store option locks the general and purchase cost only on existing items, and
                // a new appearance replaces `_disableReadEdit` on those two boxes. Replacement
                // cost stays editable.
                if ((((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.Item_DoNotAllowToChangeItemCost == true) && (_action != CardFormAction.New))
                {
                    this.txtGCost.Appearance = this.txtPCost.Appearance = new Infragistics.Win.Appearance();
                    this.txtGCost.Enabled = this.txtPCost.Enabled = false;
                }
            }
            // All price, MSRP and price-bound boxes follow the pricing right only.
            txtGPrice.Enabled = txtPPrice.Enabled = txtPriceA.Enabled = txtPriceB.Enabled = txtPriceC.Enabled = txtMSRP.Enabled = txtLowerBound.Enabled = txtUpperBound.Enabled = allowedAccessPricing;
        }

        /// <summary>
        ///     Khởi tạo thông tin cho purchase
        /// </summary>
        private void initPurchase(int ID)
        {
            // Sync is suspended while the cost grid's sort columns are cleared and the focus is
            // dropped, and it resumes before the grids are rebound.
            ugSupl.SuspendRowSynchronization();
            ugCost.SuspendRowSynchronization();

            ugCost.DisplayLayout.Bands[0].SortedColumns.Clear();
            base.ActiveControl = null;

            ugSupl.ResumeRowSynchronization();
            ugCost.ResumeRowSynchronization();

            // `CMS` and `CMC` come from the form's BindingContext for the same source and member
            // the grids bind to, so they track the same current supplier row and cost row.
            this.CMS = this.BindingContext[_boItem.Storage, "Item.SupplierList"] as CurrencyManager;
            this.CMC = this.BindingContext[_boItem.Storage, "Item.ItemCost"] as CurrencyManager;
            ugSupl.SetDataBinding(_boItem.Storage, "Item.SupplierList");
            ugCost.SetDataBinding(_boItem.Storage, "Item.ItemCost");

            // DELETE on the toolbar is enabled only when the supplier grid has at least one row.
            base._toolBar.Tools["DELETE"].SharedProps.Enabled = ugSupl.Rows.Count > 0;
        }

        protected override void InitRecordControl()
        {
            // `_borItem` is taken from the `BO.Current` loaded by InitRecord, so this method must
            // run after the load.
            this._lastGasolineEditPrice = null;
            this._borItem = this.BO.Current;
            // The tax handler is attached to each newly loaded `_borItem`, and the copy flag from
            // InitRecord is passed to it.
            this._borItem.OnTaxId_ProfitMargin_Change_GetTaxValue += this._borItem_OnTaxId_ProfitMargin_Change_GetTaxValue;
            this._borItem.IsCopy = this._isCopy;

            // The item-type list is built from the ItemType enum and a resource string, shown by
            // data value.
            ValueList cmbItemTypeValueList = new ValueList();
            cmbItemTypeValueList.DisplayStyle = ValueListDisplayStyle.DataValue;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(typeof(ItemType), cmbItemTypeValueList.ValueListItems, AppResource.TBL_ITEM_ITEMTYPE_OPTION);
            // Remove item used for Composite item.
            cmbItemTypeValueList.ValueListItems.RemoveAt(2);
            // Each RemoveAt shifts the later entries down. Together with RemoveAt(2) above, these
            // remove the entries first at positions 2, 4 and 8, so the list needs at least nine
            // entries.
            cmbItemTypeValueList.ValueListItems.RemoveAt(3);
            cmbItemTypeValueList.ValueListItems.RemoveAt(6);
            this.cmbItemType.ValueList = cmbItemTypeValueList;
            // No items item for composite, we can load the combo for all cases
            this.cmbItemTax.ValueChanged -= this.cmbItemTax_ValueChanged;
            // The ValueChanged handler is detached just above and attached again below, so filling
            // the tax combo does not run it.
            ComboHelper.FillCombo(this.cmbItemTax, MELDADEX.RMSPOP.Forms.PreviewData.ItemTax(), "Description");
            this.cmbItemTax.ValueChanged += this.cmbItemTax_ValueChanged;

            ComboHelper.FillCombo(this.cmbSchedule, MELDADEX.RMSPOP.Forms.PreviewData.Schedule(), "Description");
            ComboHelper.FillCombo(this.cmbBlockSchedule, MELDADEX.RMSPOP.Forms.PreviewData.Schedule(), "Description");
            ComboHelper.FillCombo(this.cmbMixDiscount, MELDADEX.RMSPOP.Forms.PreviewData.MixMatchDiscountScheme(), "Description", 0);
            ComboHelper.FillCombo(this.cmbBuyDiscount, MELDADEX.RMSPOP.Forms.PreviewData.BuyXGetYForZDiscountScheme(), "Description", 0);
            ComboHelper.FillCombo(this.cmbBarcode, MELDADEX.RMSPOP.Forms.PreviewData.BarcodeType, "Description", 0);

            if (base.Action == CardFormAction.New)
            {
                // A new record that still carries a non-zero ID is a copy. Its ID, lookup code and
                // HQID are cleared so that saving creates a new item.
                if (this._borItem.ID != 0)
                {
                    // The stock figures, dates, aliases and serial numbers of the copy are blanked
                    // too, but its prices, cost and tax are kept.
                    this._borItem.ID = 0;
                    this._borItem.ItemLookupCode = "";

                    //Bug#12063 Clear INHQUPDATELIST while coping item
                    this._borItem.HQID = 0;

                    // Clear Inventory
                    this.MakeInventoryBlank(this._borItem);
                    this.MakeAliseSerialNumBlank();

                    // set default tax code to item
                    this.cmbItemTax.SelectedIndex = ComboHelper.GetCmbIndex(this.cmbItemTax, this._borItem.TaxID);

                    // Kit row IDs are set to 0, so the kit lines are treated as new rows of the
                    // new item.
                    foreach (var kit in this._borItem.Kit)
                    {
                        kit.ID = 0;
                    }
                }
                else // New tax code with new item.
                    this.cmbItemTax.SelectedIndex = ComboHelper.GetCmbIndex(this.cmbItemTax, ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.ItemTaxID);
            }
            else
            {
                // A brand-new item takes the store's default item tax, while a copy or an existing
                // item keeps its own `TaxID`.
                this.cmbItemTax.SelectedIndex = ComboHelper.GetCmbIndex(this.cmbItemTax, this._borItem.TaxID);
            }

            // SetDetails runs after the tax combo is set and before the parent kits and components
            // are looked up by the item's ID, which is already 0 for a copy.
            this.SetDetails();

            // Retrieve item list in component or kit in which our item was contained.
            FillMemberOf(this._borItem.ID);

            // Only active base units are added, so all four UOM combos list the same codes.
            this.cmbUnitOfMeasure.Items.Clear();
            this.cmbPurchUOM1.Items.Clear();
            this.cmbPurchUOM2.Items.Clear();
            this.cmbPurchUOM3.Items.Clear();
            foreach (var uomobi in this._boItem.BaseUOM)
            {
                if (!uomobi.Inactive)
                {
                    this.cmbUnitOfMeasure.Items.Add(uomobi.Code);
                    this.cmbPurchUOM1.Items.Add(uomobi.Code);
                    this.cmbPurchUOM2.Items.Add(uomobi.Code);
                    this.cmbPurchUOM3.Items.Add(uomobi.Code);
                }
            }

            // Init Data child reorder & UOM combo box
            this.cmbUnitOfMeasure.Items.Clear();
            this.cmbPurchUOM1.Items.Clear();
            this.cmbPurchUOM2.Items.Clear();
            this.cmbPurchUOM3.Items.Clear();
            foreach (var uomobi in this._boItem.BaseUOM)
            {
                if (!uomobi.Inactive)
                {
                    this.cmbUnitOfMeasure.Items.Add(uomobi.Code);
                    this.cmbPurchUOM1.Items.Add(uomobi.Code);
                    this.cmbPurchUOM2.Items.Add(uomobi.Code);
                    this.cmbPurchUOM3.Items.Add(uomobi.Code);
                }
            }

            // Recall data
            var CurrentValue = this._boItem.Current;
            // The purchase fields are copied from `_boItem` into the controls, and InitItemUOM
            // rebuilds the purchase-UOM combo from the same object.
            if (CurrentValue != null)
            {
                this.chkDoNotOrder.Checked = CurrentValue.DoNotOrder;
                POP.BO.boItem.borPurchaseItem value = this._boItem.Current.Purchase;
                this.txtItemTax.Text = value.TaxCode;
                this.cmbChildReorder.Value = value.ChildReorder;
                this.cmbUnitOfMeasure.Value = value.PurchUOMCode(0);
                this.txtUnitOfMeasure.Text = value.PurchUOMName(0);
                this.cmbPurchUOM1.Value = value.PurchUOMCode(1);
                this.txtPurchUOM1.Text = value.PurchUOMName(1);
                this.cmbPurchUOM2.Value = value.PurchUOMCode(2);
                this.txtPurchUOM2.Text = value.PurchUOMName(2);
                this.cmbPurchUOM3.Value = value.PurchUOMCode(3);
                this.txtPurchUOM3.Text = value.PurchUOMName(3);
                this.numPurchUOM1.Value = value.PurchaseQtyUOM1;
                this.numPurchUOM2.Value = value.PurchaseQtyUOM2;
                this.numPurchUOM3.Value = value.PurchaseQtyUOM3;
                this.cmbChildReorder.Value = value.ChildReorder;
                // The purchase UOM and the tax fields are set up only after the unit combos hold
                // their values.
                this.InitItemUOM();
                // Init data tax purchase
                this.InitItemTAX();
            }

            // Applied for each alternate unit slot, 1 to 3, after the combos and quantities are
            // filled.
            this.EnableUomQty(1);
            this.EnableUomQty(2);
            this.EnableUomQty(3);

            // The rights are applied last, so they override any Enabled or Appearance state set
            // earlier in this method.
            this.AssignPriceAndCostRights();
        }
        private void MakeAliseSerialNumBlank()
        {
            // Removes the aliases and serial numbers from the current `_borItem`.
            this._borItem.ClearAlisesSerialNum();
        }
        private void MakeInventoryBlank(MELDADEX.RMSPOP.Forms.borRmsItem borItem)
        {
            // Zeroes the copy's stock quantities, last cost, replacement cost and reorder levels,
            // and nulls its created, received, sold and ordered dates. The fields are set on
            // `_borItem`.
            this._borItem.Quantity = 0.0;
            this._borItem.QuantityCommitted = 0.0;
            this._borItem.OnOrder = 0.0;
            this._borItem.TransferOut = 0.0;
            this._borItem.Offline = 0.0;
            this._borItem.DateCreated = null;
            this._borItem.LastReceived = null;
            this._borItem.LastSold = null;
            this._borItem.LastOrdered = null;
            this._borItem.LastCost = 0m;
            this._borItem.ReplacementCost = 0m;
            this._borItem.RestockLevel = 0.0;
            this._borItem.ReorderPoint = 0.0;
        }
    }
}
