/*
 * Sets up the store configuration card form. The constructor that takes a context creates the
 * business objects the form uses and fills the fixed lists in its combos and option sets. It adds
 * a Mask button to the Home ribbon tab, hides tools the card does not offer, and wires grid and
 * editor event handlers before building option nodes and labels. The parameterless constructor
 * only runs InitializeComponent, so none of that setup happens when it is used. The GL account
 * grid's layout handler decides which columns show and which can be edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FormLoader = MELDADEX.APP.Forms.Core.FormLoader;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.POP.Common;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Resources;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared;
using MELDADEX.Common.Configuration;
using MELDADEX.SR.Rules;
using MELDADEX.POP.BO;
using MELDADEX.POP.UserControls;
using MELDADEX.RMS.AddOn;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.APP.Forms;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        private clsConfiguration config = new clsConfiguration();
        private bool blnLTMaskClick = false;

        private bool FormInLoad = false;
        public bool blnFBChkEnabled = false;
        public Mask objMaskPurchaseConfig = new Mask();
        public Mask objMaskTransferInConfig = new Mask();
        public Mask objMaskTransferOutConfig = new Mask();
        public Mask objMaskInvoiceConfig = new Mask();
        public Mask objMaskCreditConfig = new Mask();
        private ConfigurationModelExt configurationModelExt = new ConfigurationModelExt();

        /// <summary>
        /// Both tables start empty and have no columns defined in this constructor code.
        /// </summary>
        private DataTable deleteUOM = new DataTable();
        private DataTable deleteGLAcc = new DataTable();

        private string strLookupCodeLength = "1000";
        private string strLookupCodeLengthCheck = "1070";
        private string strMandatory = "1072";
        private string strTax = "1080";
        private string strBarCode = "1081";
        private string strSuppTaxRate = "1082";
        private string strCalcOrder = "1040";
        private string strCost = "1041";
        private string strRCost = "1042";
        private string strPrice = "1043";
        private string strPriceA = "1044";
        private string strPriceB = "1045";
        private string strPriceC = "1046";
        private System.ComponentModel.IContainer components = null;
        public frmStoreConfiguration(MELDADEX.APP.Forms.IModuleContext context)
        {
            // This must run first because every later line uses controls that InitializeComponent
            // creates; moving it down would dereference null controls.
            InitializeComponent();
            ((Control)cmbCustomerFieldTaxMatch).Enabled = false;
            // Each form instance creates its own business and command objects here, so two open
            // forms do not share them.
            _boItemUpdateWzd = Global.BRule.Activator.AdvanceItemUpdateWizard();
            KeyDown += new KeyEventHandler(frmStoreConfiguration_KeyDown);
            BO = Global.BRule.Activator.CreateBaseUom();
            BO1 = Global.BRule.Activator.CreateAccount();
            BO_AssignGL = new AssignGLAccount();
            CBO = new borMatrix();
            cmdConfig = new CommandConfiguration();
            //Matrix Dimension
            cmbMatrixDim2.Items.Add(0, string.Format("Row - {0}, Column - {1}", 1, 2));
            cmbMatrixDim2.Items.Add(1, string.Format("Row - {0}, Column - {1}", 2, 1));
            // The six items cover every permutation of three dimensions over row, column and
            // selector. For example, value 2 puts dimension 2 on rows, 3 on columns and 1 as the
            // selector.
            cmbMatrixDim3.Items.Add(0, string.Format("Row - {0}, Column - {1}, Selector - {2}", 1, 2, 3));
            cmbMatrixDim3.Items.Add(1, string.Format("Row - {0}, Column - {1}, Selector - {2}", 1, 3, 2));
            cmbMatrixDim3.Items.Add(2, string.Format("Row - {0}, Column - {1}, Selector - {2}", 2, 3, 1));
            cmbMatrixDim3.Items.Add(3, string.Format("Row - {0}, Column - {1}, Selector - {2}", 2, 1, 3));
            cmbMatrixDim3.Items.Add(4, string.Format("Row - {0}, Column - {1}, Selector - {2}", 3, 1, 2));
            cmbMatrixDim3.Items.Add(5, string.Format("Row - {0}, Column - {1}, Selector - {2}", 3, 2, 1));

            // Attaching the handler here means it runs whenever the grid builds its layout for
            // bound data.
            grdGLAcc.InitializeLayout += new InitializeLayoutEventHandler(grdGLAcc_InitializeLayout);

            ItemCreateTab();
            ctlUserFields1.LoadUserField();
            ctlItemProfile1.LoadItemProfile();

            // Clearing first means designer-defined items cannot sit beside these. The numbers 0,
            // 1 and 2 become the control's Value when an item is chosen.
            ultraOptionCostUpdateMethod.Items.Clear();
            ultraOptionCostUpdateMethod.Items.AddRange(
                new Infragistics.Win.ValueListItem[]
                {
                new Infragistics.Win.ValueListItem(0, AppResource.TXT_ACTION_NONE),
                new Infragistics.Win.ValueListItem(1, AppResource.ITEM_COLCAP_LASTCOST),
                new Infragistics.Win.ValueListItem(2, AppResource.LBL_WEIGHTED_AVG)
                });

            ultraOptionPriceCalculation.Items.Clear();
            ultraOptionPriceCalculation.Items.AddRange(
                new Infragistics.Win.ValueListItem[]
                {
                new Infragistics.Win.ValueListItem(0, AppResource.OPT_USE_MIN_PRICE),
                new Infragistics.Win.ValueListItem(1, AppResource.OPT_USE_IF_EXIST),
                new Infragistics.Win.ValueListItem(2, AppResource.OPT_PRIORITIZE_IN_ORDER),
                });

            ultraOptionMethodOfTaxation.Items.Clear();
            ultraOptionMethodOfTaxation.Items.AddRange(
                    new Infragistics.Win.ValueListItem[]
                    {
                    new Infragistics.Win.ValueListItem(0, AppResource.OPT_TAX_EXCLUSIVE),
                    new Infragistics.Win.ValueListItem(1, AppResource.OPT_VALUE_ADDED_TAX)
                    });

            cmbDefaultCostDistMethod.Items.Clear();
            cmbDefaultCostDistMethod.Items.AddRange(
                new Infragistics.Win.ValueListItem[]
                {
                new Infragistics.Win.ValueListItem(0, AppResource.LBL_MANUAL),
                new Infragistics.Win.ValueListItem(1, AppResource.LBL_QUANTITY),
                new Infragistics.Win.ValueListItem(2, AppResource.VALUE)
                });

            // Value 0 selects the Manual entry added just above.
            this.cmbDefaultCostDistMethod.Value = 0;

            // The group is keyed "MASK" and inserted at index 1 of the Home tab. The later lookups
            // by the "MASK" key depend on that key.
            RibbonGroup toolgrp = new RibbonGroup("MASK", "Mask");
            base._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, toolgrp);

            // The tool has to be in the toolbar's Tools collection before AddTool can place an
            // instance of "FN_MASK" in the group.
            Infragistics.Win.UltraWinToolbars.ButtonTool mask = new Infragistics.Win.UltraWinToolbars.ButtonTool("FN_MASK");
            mask.SharedProps.Caption = AppResource.LBL_MASK;
            mask.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.legend_2_48a;
            mask.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.legend_2_24a;
            base._toolBar.Tools.Add(mask);

            toolgrp.PreferredToolSize = RibbonToolSize.Large;
            base._toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Tools.AddTool("FN_MASK");
            base._toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Tools["FN_MASK"].InstanceProps.IsFirstInGroup = true;

            // The Mask group stays hidden once construction ends, because nothing in this
            // constructor makes it visible.
            base._toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Visible = false;

            base._toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Caption = AppResource.LBL_MASK;
            base._toolBar.Ribbon.Tabs["HOME"].Caption = AppResource.LBL_HOME;

            // After this point the Home tab no longer shows the DATAOPT group.
            base._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            base._toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Caption = AppResource.TOOL_RIBBON_SAVE;

            base._toolBar.Tools["EDIT"].SharedProps.Caption = AppResource.ATN_Edit;
            base._toolBar.Tools["COPY"].SharedProps.Caption = AppResource.BTN_COPY;

            // New, Delete and Edit are both hidden and disabled. Edit's caption is still set
            // above, even though the tool ends up invisible.
            this._toolBar.Tools["NEW"].SharedProps.Visible = false;
            this._toolBar.Tools["NEW"].SharedProps.Enabled = false;
            this._toolBar.Tools["DELETE"].SharedProps.Visible = false;
            this._toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            this._toolBar.Tools["EDIT"].SharedProps.Visible = false;
            this._toolBar.Tools["EDIT"].SharedProps.Enabled = false;

            // The list offers only values 0 and 9, and 0 (None) is the default.
            cmbAccInfo.Items.Clear();
            cmbAccInfo.Items.AddRange(new ValueListItem[]
            {
                new ValueListItem(0, AppResource.TXT_ACTION_NONE),
                new ValueListItem(9, AppResource.LBL_MELDADEX_XML)
            });
            cmbAccInfo.Value = 0;

            // These handlers are attached only after the lists are filled, so the item setup above
            // does not raise events into them.
            grdGLAcc.BeforeRowUpdate += new CancelableRowEventHandler(grdGLAcc_BeforeRowUpdate);
            ulgUOM.BeforeRowUpdate += new CancelableRowEventHandler(ulgUOM_BeforeRowUpdate);
            ultraOptionMethodOfTaxation.ValueChanged += new EventHandler(ultraOptionMethodOfTaxation_ValueChanged);
            chkbLandedCost.CheckedValueChanged += new EventHandler(chkbLandedCost_CheckedValueChanged);
            ulgUOM.AfterCellUpdate += new CellEventHandler(ulgUOM_AfterCellUpdate);

            grdGLAccount.InitializeLayout += new InitializeLayoutEventHandler(GrdGLAccount_InitializeLayout);
            ultraGLAccount.Click += new EventHandler(UltraGLAccount_Click);

            // These calls run after all controls and tools exist but before _appSession is
            // assigned below. Code reached from them during construction therefore still sees the
            // earlier value of _appSession.
            BuildOptionNodes();
            AssignLabel();
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));

        }

        /// <summary>
        /// This constructor creates no business objects, handlers or ribbon changes, so a form
        /// built with it lacks everything the other constructor sets up.
        /// </summary>
        public frmStoreConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the item profile control with the same call the main constructor makes, so
        /// callers can refresh it after the form is built.
        /// </summary>
        public void LoadItemProfile()
        {
            ctlItemProfile1.LoadItemProfile();
        }

        /// <summary>
        /// Shows the grid's rows vertically and formats only the columns of band 0 by key. Keys
        /// other than the three listed are hidden.
        /// </summary>
        private void GrdGLAccount_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grdGLAccount.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    // Setting MinWidth and MaxWidth equal to Width locks the column at 320 pixels.
                    // Disabled activation makes the description read-only, and the gray background
                    // marks it that way.
                    case "Description":
                        column.Header.Caption = AppResource.CTL_LOC_GRID1;
                        column.CellAppearance.BackColor = Color.LightGray;
                        column.Width = 320;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.CellActivation = Activation.Disabled;
                        break;
                    // Debit and credit columns are fixed at 140 pixels, are editable, and accept
                    // at most 100 characters each.
                    case "DebitAccount":
                        column.Header.Caption = AppResource.LBL_DEBIT_ACCOUTN;
                        column.Width = 140;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.CellActivation = Activation.AllowEdit;
                        column.MaxLength = 100;
                        break;
                    case "CreditAccount":
                        column.Header.Caption = AppResource.LBL_CREDIT_ACCOUNT;
                        column.Width = 140;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.CellActivation = Activation.AllowEdit;
                        column.MaxLength = 100;
                        break;
                    // Any column added to the data source stays hidden unless a case for its key
                    // is added here.
                    default:
                        column.Hidden = true;
                        break;
                }
            }
        }
    }
}
