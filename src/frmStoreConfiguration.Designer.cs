namespace MELDADEX.POP
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTree;
    using MELDADEX.APP.BO;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.Core;
    using MELDADEX.APP.DB;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.Resources;
    using MELDADEX.Entities.ExtendedProperties;
    using MELDADEX.Framework.License;
    using MELDADEX.POP.BO;
    using MELDADEX.POP.Common;
    using MELDADEX.POP.DB;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.Common.TO;
    using MELDADEX.RMSPOP.Forms.Base;
    using System.Windows.Forms;

    public partial class frmStoreConfiguration : frmBaseCard
    {
        private void AssignLabel()
        {
            this.Text = AppResource.APP_Configuration;

            this.ultraTabControlConfiguration.Tabs[0].Text = AppResource.COL_STOREID;
            this.ultraTabControlConfiguration.Tabs[1].Text = AppResource.MNU_ORDERING_RULES;
            this.ultraTabControlConfiguration.Tabs[2].Text = AppResource.MNU_INV_RULES;
            this.ultraTabControlConfiguration.Tabs[3].Text = AppResource.MERCH_SALES_TAXES;
            this.ultraTabControlConfiguration.Tabs[4].Text = AppResource.MNU_STORE_RULES;
            this.ultraTabControlConfiguration.Tabs[5].Text = AppResource.MNU_ROUNDING_RULES;
            this.ultraTabControlConfiguration.Tabs[6].Text = AppResource.MNU_UNIT_OF_MEASURE;
            this.ultraTabControlConfiguration.Tabs[7].Text = AppResource.MNU_TENDER;
            this.ultraTabControlConfiguration.Tabs[8].Text = AppResource.TAB_GL_ACCOUNT;
            this.ultraTabControlConfiguration.Tabs[9].Text = AppResource.LBL_ORDER;
            this.ultraTabControlConfiguration.Tabs[cSessVarCount].Text = AppResource.MNU_ITEM_SETUP;
            this.ultraTabControlConfiguration.Tabs[11].Text = AppResource.TAB_MULTI_STORE;
            this.ultraTabControlConfiguration.Tabs[12].Text = AppResource.LBL_TAB_ACCOUNTING;

            this.utbItemCreate.Tabs[0].Text = AppResource.LBL_GENERAL;
            this.utbItemCreate.Tabs[1].Text = AppResource.TAB_MANDATORY;
            this.utbItemCreate.Tabs[2].Text = AppResource.TAB_CALCULATION;
            this.utbItemCreate.Tabs[3].Text = AppResource.TAB_AUTO_MODE;
            this.utbItemCreate.Tabs[4].Text = AppResource.LBL_MATRIX;
            this.utbItemCreate.Tabs[5].Text = AppResource.TAB_DEFAULTS;
            this.utbItemCreate.Tabs[6].Text = AppResource.TAB_USER_FIELDS;
            this.utbItemCreate.Tabs[7].Text = AppResource.TAB_ITEM_PROFILE;

            this.ultraGLAccount.Tabs[0].Text = AppResource.LBL_BATCH_GLACCOUNTS;
            this.ultraGLAccount.Tabs[1].Text = AppResource.LBL_INVOICE_GLACCUNTS;

            this.lblName.Text = AppResource.FRM_SELECT_NAME + ":";
            this.lblAddress.Text = AppResource.SUPPLIERS_ADDRESS + ":";
            this.lblCityState.Text = AppResource.COL_CITY + ", " + AppResource.COL_STATE + ":";
            this.lblZipCountry.Text = AppResource.COL_ZIP + ", " + AppResource.SUPPLIER_COUNTRY + ":";
            this.lblPhoneFax.Text = AppResource.COL_PHONE + ", " + AppResource.LBL_FAX + ":";
            this.lblEmailAddress.Text = AppResource.LBL_SALESREPR_EMAIL;

            this.ugrpLayaway.Text = AppResource.RECEIPTFORMAT_LBL_LAYAWAY;
            this.lblLayawayExpiration.Text = AppResource.LBL_EXPIRATION + ":";
            this.lblLayawayDeposit.Text = AppResource.LBL_DEPOSIT + ":";
            this.ugrpWorkOrder.Text = AppResource.RECEIPTFORMAT_LBL_WORKORDER;
            this.lblWorkOrderDueDays.Text = AppResource.LBL_DUE_DAYS + ":";
            this.lblWorkOrderDeposit.Text = AppResource.LBL_DEPOSIT + ":";
            this.ultraLabel5.Text = AppResource.LBL_DAYS;
            this.ultraLabel4.Text = AppResource.LBL_DAYS;
            this.ugrpBackOrder.Text = AppResource.LBL_BACK_ORDER;
            this.lblBackOrderExpiration.Text = AppResource.LBL_EXPIRATION + ":";
            this.lblBackOrderDeposit.Text = AppResource.LBL_DEPOSIT + ":";
            this.ultraLabel6.Text = AppResource.LBL_DAYS;
            this.ugrpQuote.Text = AppResource.RECEIPTFORMAT_LBL_QUOTE;
            this.lblQuoteExpiration.Text = AppResource.LBL_EXPIRATION + ":";
            this.ultraLabel3.Text = AppResource.LBL_DAYS;

            this.ultraLabel8.Text = AppResource.LBL_PERCENT;
            this.ultraLabel9.Text = AppResource.LBL_PERCENT;
            this.ultraLabel10.Text = AppResource.LBL_PERCENT;
            this.ugrpCostUpdateMethod.Text = AppResource.UG_COST_UPD_METHOD;
            this.ugrpLandedCost.Text = AppResource.LBL_LANDED_COST;
            this.chkbLandedCost.Text = AppResource.CHK_LANDED_COST_RECV_MERCHANDISE;
            this.lblDefaultCostDistMethod.Text = AppResource.LBL_COST_DISRI_METHOD + ":";
            this.ugrpPriceCalculation.Text = AppResource.UG_PRICE_CALC;
            this.ugrpMethodOfTaxation.Text = AppResource.UG_METHOD_OF_TAXATION;
            this.lblVATRegNo.Text = AppResource.LBL_VAT_REG_NO + ":";
            this.lblVATDetailID.Text = AppResource.LBL_VAT_DETAIL_ID + ":";
            this.ugrpTaxScheduleBasis.Text = AppResource.UG_TAX_SCHEDULE_BASIS + ":";
            this.lblSelectTheLocalTax.Text = AppResource.LBL_Select_The_Local_Tax + ":";
            this.lblNoteForPOS.Text = AppResource.LBL_Note_For_POS;
            this.uckShippingToTheCustomer.Text = AppResource.LBL_Shipping_To_The_Customer;

            //options page
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer4"].Visible = false;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer5"].Visible = false;

            ultraTreeOptions.Nodes["Customer"].Text = AppResource.CUST_TAB_CUSTOPTIONAL;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer1"].Text = AppResource.SC_CHK_ALLOW_CUST_AT_POS;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer2"].Text = AppResource.SC_CHK_ALWAYS_DISPLAY;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer3"].Text = AppResource.SC_CHK_CONNECT_TO_HQ;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer4"].Text = AppResource.SC_CHK_ENABLE_GLOBLE_CUST;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer5"].Text = AppResource.SC_CHK_NEW_CUST_DEFAULT;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer6"].Text = AppResource.SC_CHK_PROMPT_FOR_CUST;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer7"].Text = AppResource.SC_CHK_REQUIRE_CUST_ORDERS;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer8"].Text = AppResource.SC_CHK_REQUIRE_CUST_QUOTES;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer9"].Text = AppResource.SC_CHK_REQUIRE_CUST_SALES;
            ultraTreeOptions.Nodes["Customer"].Nodes["Customer10"].Text = AppResource.SC_CHK_NOTALLOW_CUST_LOOKUP_CENTRAL;

            ultraTreeOptions.Nodes["General"].Text = AppResource.LBL_GENERAL + " " + AppResource.GRPBOX_OPTIONS;
            ultraTreeOptions.Nodes["General"].Nodes["General1"].Text = AppResource.SC_CHK_DONT_REMB_LIST_SORTS;
            ultraTreeOptions.Nodes["General"].Nodes["General2"].Text = AppResource.SC_CHK_ENABLE_RMS_NETWORK_SERVICE;
            ultraTreeOptions.Nodes["General"].Nodes["General3"].Text = AppResource.SC_CHK_FORCE_OPEN_CLOSE_AMTS;
            ultraTreeOptions.Nodes["General"].Nodes["General4"].Text = AppResource.SC_CHK_MARK_JOURNAL_RECPT_AS_DUPLICATE;
            ultraTreeOptions.Nodes["General"].Nodes["General5"].Text = AppResource.SC_CHK_REQUIRE_DECIMAL_ENTRY;
            ultraTreeOptions.Nodes["General"].Nodes["General6"].Text = AppResource.SC_CHK_SUPPRESS_BACKUP_REMINDER;
            ultraTreeOptions.Nodes["General"].Nodes["General7"].Text = AppResource.SC_CHK_USE_BLANK_RECPT_IN_JOURNAL;

            ultraTreeOptions.Nodes["Item"].Text = AppResource.FRM_NAME_ITEM + " " + AppResource.GRPBOX_OPTIONS;
            ultraTreeOptions.Nodes["Item"].Nodes["Item1"].Text = AppResource.SC_CHK_ALWAYS_DISPLAY_FIND_ITEMS;
            ultraTreeOptions.Nodes["Item"].Nodes["Item2"].Text = AppResource.SC_CHK_CALC_COST_KITS;
            ultraTreeOptions.Nodes["Item"].Nodes["Item3"].Text = AppResource.SC_CHK_DISPLAY_OUT_OF_STOCK;
            ultraTreeOptions.Nodes["Item"].Nodes["Item4"].Text = AppResource.SC_CHK_DISPLAY_UNKNOWN_ITEM_SCREEN;
            ultraTreeOptions.Nodes["Item"].Nodes["Item5"].Text = AppResource.SC_CHK_DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK;
            ultraTreeOptions.Nodes["Item"].Nodes["Item6"].Text = AppResource.SC_CHK_LOOKUP_UNKNOWN_ITEMS;
            ultraTreeOptions.Nodes["Item"].Nodes["Item7"].Text = AppResource.SC_CHK_SHOW_ITEM_EXTEND_DESC;
            ultraTreeOptions.Nodes["Item"].Nodes["Item8"].Text = AppResource.SC_CHK_SHOW_ITEM_NOTES;
            ultraTreeOptions.Nodes["Item"].Nodes["Item9"].Text = AppResource.SC_CHK_SHOW_ITEM_SUB_DESC;
            ultraTreeOptions.Nodes["Item"].Nodes["Item10"].Text = AppResource.SC_CHK_SHOW_PREV_DEFINED_ITEM_SUB_DESC;

            ultraTreeOptions.Nodes["POS"].Text = AppResource.LBL_POS + " " + AppResource.GRPBOX_OPTIONS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS1"].Text = AppResource.SC_CHK_AUTO_SHIPPING;
            ultraTreeOptions.Nodes["POS"].Nodes["POS2"].Text = AppResource.SC_CHK_AUTO_CLOSE_CHANGE_SCREEN;
            ultraTreeOptions.Nodes["POS"].Nodes["POS3"].Text = AppResource.SC_CHK_DONT_ROUND_FOOD_STAMPS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS4"].Text = AppResource.SC_CHK_EANBLE_BACK_ORDER;
            ultraTreeOptions.Nodes["POS"].Nodes["POS5"].Text = AppResource.SC__CHK_ENABLE_FORCE_LOGON_EACH_SALE;
            ultraTreeOptions.Nodes["POS"].Nodes["POS6"].Text = AppResource.SC_CHK_PREVENT_SALE_INACTIVE_ITEMS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS7"].Text = AppResource.SC_CHK_PRINT_NO_SALE_RECEIPT;
            ultraTreeOptions.Nodes["POS"].Nodes["POS8"].Text = AppResource.SC_CHK_PROMPT_DETAILS_TRANS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS9"].Text = AppResource.SC_CHK_PROMPT_SALES_REPRES;
            ultraTreeOptions.Nodes["POS"].Nodes["POS10"].Text = AppResource.SC_CHK_RECORD_ITEM_COMMENTS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS11"].Text = AppResource.SC_CHK_REQ_SALES_REPREVS;
            ultraTreeOptions.Nodes["POS"].Nodes["POS12"].Text = AppResource.SC_CHK_RETURN_LOCAL_CURR;
            ultraTreeOptions.Nodes["POS"].Nodes["POS13"].Text = AppResource.SC_CHK_SAVE_TENDER_INFO_WITH_QUOTES;
            ultraTreeOptions.Nodes["POS"].Nodes["POS14"].Text = AppResource.SC_CHK_SHARE_OPOS_PRINTER;
            ultraTreeOptions.Nodes["POS"].Nodes["POS15"].Text = AppResource.SC_CHK_SHOW_BINLOCATION_POLE_DISPLAY;
            ultraTreeOptions.Nodes["POS"].Nodes["POS16"].Text = AppResource.SC_CHK_USE_CHANGE_CALC;
            ultraTreeOptions.Nodes["POS"].Nodes["POS17"].Text = AppResource.SC_CHK_UTILIZE_RANDOM_WEIGHT_EAN;
            ultraTreeOptions.Nodes["POS"].Nodes["POS18"].Text = AppResource.SC_CHK_UTILIZE_RANDOM_WEIGHT_UPC;

            ultraTreeOptions.Nodes["ReasonCode"].Text = AppResource.REASONCODE_FORM_CAPTION + AppResource.GRPBOX_OPTIONS;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode1"].Text = AppResource.SC_CHK_PROMPT_REASON_CODE_ACC_ADJUST;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode2"].Text = AppResource.SC_CHK_PROMPT_REASON_CODE_DISCOUNT;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode3"].Text = AppResource.SC_CHK_RPOMPT_REASON_CODE_MANAUL_INVT;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode4"].Text = AppResource.SC_CHK_RPOMPT_REASON_CODE_NO_SALE;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode5"].Text = AppResource.SC_CHK_RPOMPT_REASON_CODE_RETURNS;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode6"].Text = AppResource.SC_CHK_RPOMPT_REASON_CODE_TAX_CHANGES;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode7"].Text = AppResource.SC_CHK_REASON_CODE_REQ_ACC_ADJUST;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode8"].Text = AppResource.SC_CHK_REASON_CODE_REQ_DISOCUNT;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode9"].Text = AppResource.SC_CHK_REASON_CODE_REQ_DROPS;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode10"].Text = AppResource.SC_CHK_REASON_CODE_MANUAL_INV;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode11"].Text = AppResource.SC_CHK_REASON_CODE_REQ_SALES;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode12"].Text = AppResource.SC_CHK_REASON_CODE_REQ_PAYOUTS;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode13"].Text = AppResource.SC_CHK_RESASON_CODE_REQ_PHY_INV_CNT_ADJUST;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode14"].Text = AppResource.SC_CHK_REASON_CODE_REQ_ON_RETURNS;
            ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode15"].Text = AppResource.SC_CHK_REASON_CODE_REQ_TAX_CHANGES;

            ultraTreeOptions.Nodes["SerialNumber"].Text = AppResource.OFFLINEINV_SERIALNO + " " + AppResource.GRPBOX_OPTIONS;
            ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber1"].Text = AppResource.SC_CHK_ALLOW_POS_SERIAL_NO_CREATION;
            ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber2"].Text = AppResource.SC_CHK_ENFORCE_UNIQUE_SERIAL_NO;
            ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber3"].Text = AppResource.SC_CHK_REQ_SER_NO_AT_POS;
            ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber4"].Text = AppResource.SC_CHK_REQ_SER_NO_WHEN_RECV_INV;
            ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber5"].Text = AppResource.SC_CHK_SYNCHRONIZE_QTY_SR_NOS;

            lblExplanation.Text = AppResource.LBL_EXPLAINATION + ":";

            //PurchaseOrder
            ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH1"].Text = AppResource.CONFIG_OPTION_UPDATE_SUPP_COST_TAXRATE_FROM_PO;
            ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH2"].Text = AppResource.CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_OPTION;

            this.chkPriceRounding.Text = AppResource.CHK_FORMULA_PRICE_ROUNDING;
            this.chkEntryRounding.Text = AppResource.CHK_ENTRY_PRICE_ROUNDING;
            this.lblPriceRange.Text = AppResource.FRM_PRICERND_TXT_001 + ":";
            this.lblRoundingRules.Text = AppResource.FRM_PRICERND_TXT_004 + ":";
            this.lblFrom.Text = AppResource.FRM_PRICERND_TXT_002;
            this.lblTo.Text = AppResource.FRM_PRICERND_TXT_003;
            this.lblMakePrice.Text = AppResource.LBL_MAKE_PRICE_MULTIPLE;
            this.lblEndPrice.Text = AppResource.LBL_END_PRICE;
            this.OptNear.Text = AppResource.OPT_NEAR;
            this.optUp.Text = AppResource.OPT_UP;
            this.optDown.Text = AppResource.OPT_DOWN;
            this.ultraGroupBox1.Text = AppResource.UG_TENDER_INFO;
            this.lblDefaultTender.Text = AppResource.LBL_DEFAULT_TENDER + ":";
            this.lblVoucher.Text = AppResource.LBL_VOUCHER_EXPIRATION + ":";
            this.lblDays.Text = AppResource.LBL_DAYS;
            this.ultraTabOrder.Tabs[0].Text = AppResource.TAB_GLOBAL_OPTION;
            this.ultraTabOrder.Tabs[1].Text = AppResource.TAB_TEMPLATES;
            this.ultraTabOrder.Tabs[2].Text = AppResource.LBL_MASK;
            this.ultraTabOrder.Tabs[3].Text = AppResource.LBL_MATRIX;
            this.ultraLabel12.Text = AppResource.LBL_2_DIAMENSIONS;
            this.ultraLabel13.Text = AppResource.LBL_3_DIAMENSIONS;
            this.lblEndPrice.Text = AppResource.FRM_PRICERND_TXT_006;
            this.ultraLabel11.Text = AppResource.FRM_LISTVIEW;
            this.chkHideMatrixHeader.Text = AppResource.CHK_HIDE_MATRIX_HEADER;
            this.chkPlaceOrder.Text = AppResource.CHK_AUTO_RELEASE_ORDER;
            this.lblSortEntries.Text = AppResource.LBL_SORT_ENTRIES_BY;
            this.chkASC.Text = AppResource.CHK_ASC;
            this.chkDes.Text = AppResource.CHK_DESC;
            this.chkBlockShippingTO.Text = AppResource.CHK_BLOCK_SHIPPING_TO;
            this.chkDisableOrderNumberEditing.Text = AppResource.CHK_DISABLE_ORDER;
            this.chkBlockPurchaseOrder.Text = AppResource.CHK_BLOCK_PURCHASE_ORDER;
            this.chkHideCostInfoOnPO.Text = AppResource.LBL_HIDE_COST_INFO_IN + " " + AppResource.LBL_PURCHASE_ORDER;
            this.chkHideCostInfoInTrIn.Text = AppResource.LBL_HIDE_COST_INFO_IN + " " + AppResource.LBL_TRANSFER_IN;
            this.chkHideCostInfoOnTO.Text = AppResource.LBL_HIDE_COST_INFO_IN + " " + AppResource.LBL_TRANSFER_OUT;
            this.chkDoNotAllowChangePOWhenShipped.Text = AppResource.CHK_DO_NOT_ALLOW_CHANGE_PO_WHEN_SHIPPED;
            this.chkChildReorder.Text = AppResource.CHK_CHILD_REORDER;
            this.chkKitReorder.Text = AppResource.CHK_KIT_REORDER;
            this.chkCheckMPQ.Text = AppResource.CHK_CHECK_MPQ;
            this.lblPurchaseOrder.Text = AppResource.LBL_PURCHASE_ORDER + ":";
            this.lblTransferIn.Text = AppResource.LBL_TRANSFER_IN + ":";
            this.lblTransferOut.Text = AppResource.LBL_TRANSFER_OUT + ":";
            this.lblPurchaseReceipt.Text = AppResource.LBL_PURCHASE_RECPT + ":";
            this.lblCreditNote.Text = AppResource.INV_CR_NOTE + ":";
            this.lblMask.Text = AppResource.LBL_MASK;
            this.lblExample.Text = AppResource.LBL_EXAM;
            this.lblNextNumber.Text = AppResource.LBL_NEXT_NO;
            this.lblPurchaseOrder1.Text = AppResource.LBL_PURCHASE_ORDER + ":";
            this.lblTransferIn.Text = AppResource.LBL_TRANSFER_IN + ":";
            this.lblTransferOut.Text = AppResource.LBL_TRANSFER_OUT + ":";
            this.lblInvoice.Text = AppResource.INV_INVOICE + ":";
            this.lblCreditNote1.Text = AppResource.INV_CR_NOTE + ":";
            this.btnPurchaseOrder1.Text = AppResource.LBL_MASK;
            this.btnTransferIn1.Text = AppResource.LBL_MASK;
            this.btnTransferOut1.Text = AppResource.LBL_MASK;
            this.btnInvoice.Text = AppResource.LBL_MASK;
            this.btnCreditNote1.Text = AppResource.LBL_MASK;
            this.lblLookUpLength.Text = AppResource.LBL_LOOKUP_CODE_LENGTH + ":";
            this.ultraLabel2.Text = AppResource.LBL_LOOKUP_CODE_LENGTH + " " + AppResource.LBL_CHECK + ":";
            this.chkMatrixSeq.Text = AppResource.CHK_MATRIX_SEQ;
            this.chkMatrixAtt.Text = AppResource.CHK_MAT_ATTR;
            this.chkItemAlise.Text = AppResource.CHK_CR_ITEM_ALIASES;
            this.chkSupplierCurr.Text = AppResource.CHK_SUPP_CURRENCY;
            this.chkDescription.Text = AppResource.LBL_GENERAL_DESCRIPTION;
            this.chkExtDescription.Text = AppResource.LBL_EXT_DESC;
            this.chkDepartment.Text = AppResource.MASK_DEPARTMENT;
            this.chkCategory.Text = AppResource.LBL_CATEGORY;
            this.chksubDesc1.Text = AppResource.LBL_SUB_DESC_1;
            this.chksubDesc2.Text = AppResource.LBL_SUB_DESC_2;
            this.chksubDesc3.Text = AppResource.LBL_SUB_DESC_3;
            this.chkWeight.Text = AppResource.LBL_WEIGHT;
            this.chkBinLocation.Text = AppResource.COL_CAPTION_BINLOCATION;
            this.lblCost.Text = AppResource.COL_CAPTION_COST;
            this.lblRCost.Text = AppResource.COL_CAPTION_REPLACEMENT_COST;
            this.lblPrice.Text = AppResource.LBL_PRICE;
            this.lblPriceA.Text = AppResource.ITEM_COLCAP_PRICEA;
            this.lblPriceB.Text = AppResource.ITEM_COLCAP_PRICEB;
            this.lblPriceC.Text = AppResource.ITEM_COLCAP_PRICEC;
            this.lblCalcOrder.Text = AppResource.LBL_CALC_ORDER;
            this.ctlAttLookupCode.Caption = AppResource.LBL_ITEM_LOOKUP_CODE;
            this.ctlDescription.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
            this.ctlExtDiscription.Caption = AppResource.LBL_EXT_DESC;
            this.ctlBinLocation.Caption = AppResource.COL_CAPTION_BINLOCATION;
            this.ctlSDesc1.Caption = AppResource.LBL_SUB_DESC_1;
            this.ctlSDesc2.Caption = AppResource.LBL_SUB_DESC_2;
            this.ctlSDesc3.Caption = AppResource.LBL_SUB_DESC_3;
            this.ctlChildLCode.Caption = AppResource.BTN_CHILED_LOOKUP_CODE;
            this.ctlChildDiscription.Caption = AppResource.BTN_CHIELD_DESC;
            this.ctlILCodeMatrix.Caption = AppResource.LBL_ITEM_LOOKUP_CODE;
            this.ctlDescriptionMatrix.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
            this.ctlExtDescriptionMatrix.Caption = AppResource.LBL_EXT_DESC;
            this.ctlBinLocationMatrix.Caption = AppResource.COL_CAPTION_BINLOCATION;
            this.ctlSDescMatrix1.Caption = AppResource.LBL_SUB_DESC_1;
            this.ctlSDescMatrix2.Caption = AppResource.LBL_SUB_DESC_2;
            this.ctlSDescMatrix3.Caption = AppResource.LBL_SUB_DESC_3;
            this.ctlMatrixLookupCode.Caption = AppResource.BTN_MAT_LOOKUP_CODE;
            this.ctlMatrixDesc.Caption = AppResource.MASK_MATRIX_DESC;
            this.ctlAttLookupCode.Caption = AppResource.BTN_ATTR_LOOKUP_CODE;
            this.lblTax.Text = AppResource.LBL_TAX;
            this.lblBarcode.Text = AppResource.ITEM_BARCODE_CAPTION;
            this.lblSuppTaxRate.Text = AppResource.LBL_SUPP_TAXRATE;
            this.ultraLabel1.Text = AppResource.MASK_STORE_ID;
        }
    }
}
