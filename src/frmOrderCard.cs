/*
 * Declares fields and a rights lookup for an order card form used for purchase orders and
 * transfers in and out. The form derives from frmOrderBaseCard and holds many designer controls:
 * header editors, total editors, item and charge grids, GMROI widgets and toolbar tools. It also
 * keeps a business object, currency managers for the item and charge lists, references to child
 * cards, and cached state. GetManagerRightKey maps the pair of _docType and _setType to a
 * manager-rights key, and GetGridLayout is a virtual hook that returns no layout here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PerpetuumSoft.Framework.Licensing;
using RetailHero.POS.Core.Shared;
using Newtonsoft.Json;

using MELDADEX.APP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Domain;
using MELDADEX.APP.Core.Shared.Enums;
using MELDADEX.APP.Core.Shared.Settings.EventPOS;
using MELDADEX.APP.Core.Shared.Settings.History;
using MELDADEX.APP.Core.Shared.Settings.MRP;
using MELDADEX.APP.Core.Shared.Util;
using MELDADEX.APP.DB;
using MELDADEX.APP.DB.Domain;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources.Properties;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB.Shared;
using MELDADEX.RMS.DB.Util;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.Framework.License.LicenseSpring;
using MELDADEX.Framework.License.LicenseSpring.Common.Utils;
using LicenseSpring;
using MELDADEX.Framework.License.LicenseSpring.Common;
using MELDADEX.RMS.AddOn.Domain;
using RetailHero.POS.Device.ReceiptPrinter;
using RetailHero.POS.Receipt.Domain;
using Contracts = MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP
{
	public partial class frmOrderCard : frmOrderBaseCard
    {
		#region Private Constants

		/// <summary>
		/// Tool and column keys kept as constants, so every use of these keys reads the same text
		/// from one place.
		/// </summary>
		private const String TOOL_LAYOUT = "GridView";
		private const String TOOL_SAVE = "GridSave";
		private const String ColumnUnitAmount = "UnitAmount";

		/// <summary>
		/// Designer-created controls: panels, tabs, editors, labels, grids and buttons that make up
		/// the card's layout.
		/// </summary>
		private System.Windows.Forms.Panel pnlBody;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private System.Windows.Forms.Panel pnlBottom;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC3;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager ultraGB1;
		private System.Windows.Forms.Panel pnlRightTop;
        private System.Windows.Forms.Panel pnlLeftTop;
        private System.Windows.Forms.Panel pnlRightBot;
        private System.Windows.Forms.Panel pnlLeftBot;
        private System.Windows.Forms.Panel pnlComment;
        private System.Windows.Forms.Panel pnlTotal;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtOrderDate;
		private System.Windows.Forms.Label lblSupplierDocNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplierDocNo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStatus;
        private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblOrderNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOrderNo;
        private System.Windows.Forms.Label lblOrderDate;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReference;
		private System.Windows.Forms.Label lbltReference;
		private System.Windows.Forms.Label lblInvStatus;
		private System.Windows.Forms.Label lblShipStatus;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInvStatus;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipTo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddrTo;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numInvDiscValue;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInvDiscMode;
		private System.Windows.Forms.Label lblInvDiscMode;
		private System.Windows.Forms.Label lblPayTerm;
		private System.Windows.Forms.Label lbltRequisitioner;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRequisitioner;
		private System.Windows.Forms.Label lblPurchaser;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaser;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPayTerm;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtComment;
		private System.Windows.Forms.Label lblComment;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFreight;
		private System.Windows.Forms.Label lblFOBPoint;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFOBPoint;
		private System.Windows.Forms.Label lblShipVia;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numExchangeRate;
		private System.Windows.Forms.Label lblCurrency;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipVia;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCurrency;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblTotal;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numTotal;
        private System.Windows.Forms.Label lblTax;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numTax;
		private System.Windows.Forms.Label lblSubTotal;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numSubTotal;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocation;
        private System.Windows.Forms.ImageList imgList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDelStatus;
        private System.Windows.Forms.Panel pnlItimView;
        private System.Windows.Forms.Panel pnlItemGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugItem;
        private Infragistics.Win.Misc.UltraButton cmdItemDel;
        private Infragistics.Win.Misc.UltraButton cmdItemAdd;
        private Infragistics.Win.Misc.UltraButton cmdItemEdit;
        private System.Windows.Forms.Label lblQtyItemITD1;
        private System.Windows.Forms.Label lblQtyItemRTD1;
        private System.Windows.Forms.Label lblQtyCommitted1;
        private System.Windows.Forms.Label lblQtyOnHand1;
        private System.Windows.Forms.Label lblQtyItemITD2;
        private System.Windows.Forms.Label lblQtyItemRTD2;
        private System.Windows.Forms.Label lblQtyCommitted2;
        private System.Windows.Forms.Label lblQtyOnHand2;
        private System.Windows.Forms.Panel pnlChargeView;
        private System.Windows.Forms.Panel pnlChargeGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCharge;
        private System.Windows.Forms.Label lblQtyChargeITD1;
        private System.Windows.Forms.Label lblQtyChargeITD2;
        private Infragistics.Win.Misc.UltraButton cmdChargeAdd;
        private Infragistics.Win.Misc.UltraButton cmdChargeEdit;
        private Infragistics.Win.Misc.UltraButton cmdChargeDel;
        private UltraDateTimeEditor txtRequiredDate;
        private Label lblRequiredDate;
        private Label lblLocation;
        private UltraComboEditor cmbLocation;
        private UltraCheckEditor chkLocCurrency;
        private UltraDateTimeEditor txtDatePlaced;
        private Label lblDatePlaced;
        private UltraCurrencyEditor numMinOrderAmt;
        private Label lblMinOrderAmt;
        private UltraTextEditor txtPurchaser2;
        private UltraTextEditor txtPayTerm2;
        private UltraTextEditor txtShipVia2;
        private Label lblInvDiscMode2;
        private Label lblLocation2;
        private UltraComboEditor cmbSource;
        private Label lblSource;
        private UltraCheckEditor chkMatrixLayout;
        /// <summary>
        /// Toolbar tools for status, history, functions, copy and matrix actions, held as fields so
        /// code can reach them directly.
        /// </summary>
        private ButtonTool tbbStatus;
        private PopupMenuTool tbpHistory;
        private ButtonTool tbbHistDel;
        private PopupMenuTool tbpFunction;
        private ButtonTool tbbFuncCalcCost;
        private ButtonTool tbbFuncCurrency;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbCopyOrder;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbMatrix;
        /// <summary>
        /// Caption text for the form, kept in one constant.
        /// </summary>
        private const string FORM_CAPTION = "Order";
        /// <summary>
        /// Public wrapper around _RmsIDInvOff, which starts at 0 on each new instance, so callers
        /// can set or read that ID.
        /// </summary>
        public int RmsIDInvOff
        {
            get { return _RmsIDInvOff; }
            set { _RmsIDInvOff = value; }
        }

		/// <summary>
		/// Order business object for the card, stored as a private field.
		/// </summary>
		private MELDADEX.POP.BO.boOrder BO;

		/// <summary>
		/// WinForms currency managers for the item and charge lists; a CurrencyManager tracks the
		/// current position within its bound list.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _cmItem;
		private System.Windows.Forms.CurrencyManager _cmCharge;

		/// <summary>
		/// Document type that GetManagerRightKey switches on to pick a rights key.
		/// </summary>
		private MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType _docType;
		/// <summary>
		/// Flag that makes GetManagerRightKey choose between the InventoryAndPurchase keys when
		/// true and the History keys when false.
		/// </summary>
		private Boolean _setType;

		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbDeliver;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbShip;

		/// <summary>
		/// Component container, null until something assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Value list created with each instance, so it is never null after construction.
		/// </summary>
		private Infragistics.Win.ValueList valList = new Infragistics.Win.ValueList();
		/// <summary>
		/// Cached grid status, currency and total-currency IDs. All three start at -1 on every new
		/// instance.
		/// </summary>
		private int _cachedGridStatus = -1, _cachedCurrencyID = -1, _cachedTotalCurID = -1;
		/// <summary>
		/// Child card and list forms, each null until the card assigns one.
		/// </summary>
		private frmOrderItemCard _formItemCard = null;
		private frmOrderChargeCard _formChargeCard = null;
		private frmOrderMatrixEdit _formMatrixCard = null;
		private frmReceiptList _formHistoryDel = null;
		private frmSearch _formSearch = null;

		/// <summary>
		/// Add Scan Button
		/// </summary>
		private Infragistics.Win.Misc.UltraButton cmdItemScan;
		/// <summary>
		/// Added label
		/// </summary>
		private System.Windows.Forms.Label lblType;
		/// <summary>
		/// Added combo
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbType;

		/// <summary>
		/// Keeping the location-currency handler as a delegate field means the same instance can
		/// later be detached with -= and reattached.
		/// </summary>
		private System.EventHandler chkLocCurrencyEH;
		/// <summary>
		/// Store ID and validity flag; blnValidStore starts false.
		/// </summary>
		private int intStoreId;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStore1;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStore2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier2;
		private bool blnValidStore = false;
		private Infragistics.Win.Misc.UltraButton cmddiscount;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton cmdUpdate;
		private Infragistics.Win.Misc.UltraButton cmdRecalculate;
		private string strStoreName;
		private System.Windows.Forms.Label lblEntriesdetails;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbFind;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbCreateItem;
		private bool isAdd;
		private Infragistics.Win.Misc.UltraButton cmdGMROI;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdGMROI;
		private System.Windows.Forms.SplitContainer spcGMROI;
		private System.Windows.Forms.Label lblDetails;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGMROI;
		/// <summary>
		/// Tables for item reorder data and transfer items, plus a flag for reorder values that
		/// starts false.
		/// </summary>
		private DataTable dtItemReorder;
		
		private DataTable _dtTransferItem;
		private bool IsItemReorderValueInCorrect = false;
		#endregion
		/// <summary>
		/// Grid view manager. As a readonly field it can only be assigned in an initializer or
		/// constructor, and the parameterless constructor below leaves it null.
		/// </summary>
		protected readonly MELDADEX.RMSPOP.Forms.GridViewManager _gvm = null;
		/// <summary>
		/// IDs of deleted contents, collected in a list created with each instance, so it can be
		/// added to without a null check.
		/// </summary>
		private System.Collections.Generic.List<int> _deletedContents = new List<int>();
		/// <summary>
		/// Backing field for RmsIDInvOff, defaulting to 0.
		/// </summary>
		private int _RmsIDInvOff = 0;
		private MELDADEX.POP.BO.boSerialNumber BO1;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtCharge;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public switches that outside code can set; both start false.
		/// </summary>
		public bool _CHECK_INVOFFLINEFORM = false;
        /// <summary>
        /// Row index kept from a previous delete; it starts at the int default of 0.
        /// </summary>
        private int _previousDeletedRowIndex;
        public bool _ALLOW_DONOTORDER = false;
        /// <summary>
        /// Application session reference, unset until assigned.
        /// </summary>
        private MELDADEX.APP.Core.Shared.ApplicationSession _appSession;
        private UltraButton cmdExportItems;
        private Infragistics.Win.Misc.UltraButton cmdImportItems;
        private System.Windows.Forms.Label lblShipToAddress;
        private Infragistics.Win.Misc.UltraButton cmdShipToAddress;
        private Infragistics.Win.Misc.UltraButton cmdformula;
        /// <summary>
        /// Column name and sort indicator; they start as an empty string and SortIndicator.None.
        /// </summary>
        private string strColName = string.Empty;
        private Infragistics.Win.UltraWinGrid.SortIndicator sortStyle = Infragistics.Win.UltraWinGrid.SortIndicator.None;
        /// <summary>
        /// Cost-view permission starts true; the off-inventory origin flag starts false.
        /// </summary>
        private bool _canViewCost = true;
        private bool _isCreatedFromOffInventory = false;
        /// <summary>
        /// Appearance object created with each instance for disabled display.
        /// </summary>
        private Infragistics.Win.Appearance _disabledAppearance = new Infragistics.Win.Appearance();
        /// <summary>
        /// Auto-property, false by default, that outside code can set or read.
        /// </summary>
        public bool AddedNewRowFromQuickScan { get; set; } = false;

		/// <summary>
		/// Virtual hook for a grid layout by index. This base body ignores the index and returns
		/// null for every value, so callers must handle null unless a derived form overrides it.
		/// </summary>
		protected virtual MELDADEX.RMSPOP.Forms.rrListLayout GetGridLayout(int index)
		{
			return null;
		}

		/// <summary>
		/// Rights key for the current document type. When _setType is true, the key comes from
		/// ManagerRights.InventoryAndPurchase; when false, from its History group. For example,
		/// _docType TransferOut with _setType true gives INV_TRANSFER_OUTS from the main group, and
		/// with _setType false gives History.INV_TRANSFER_OUTS.
		/// </summary>
		protected override string GetManagerRightKey
		{
			get
			{
				// The main group handles only PO, TransferIn and TransferOut; the switch returns
				// inside, so control never falls through to the History switch.
				if (_setType)
				{
					switch (_docType)
					{
						case Contracts.PurchaseOrderType.PO:
							return ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS;
						case Contracts.PurchaseOrderType.TransferIn:
							return ManagerRights.InventoryAndPurchase.INV_TRANSFER_INS;
						case Contracts.PurchaseOrderType.TransferOut:
							return ManagerRights.InventoryAndPurchase.INV_TRANSFER_OUTS;
						// Any other document type yields an empty string instead of a key.
						default:
							return "";
					}
				}
				// Reached only when _setType is false, with the same three cases mapped to the
				// History group.
				switch (_docType)
				{
					case Contracts.PurchaseOrderType.PO:
						return ManagerRights.InventoryAndPurchase.History.INV_PURCHASE_ORDERS;
					case Contracts.PurchaseOrderType.TransferIn:
						return ManagerRights.InventoryAndPurchase.History.INV_TRANSFER_INS;
					case Contracts.PurchaseOrderType.TransferOut:
						return ManagerRights.InventoryAndPurchase.History.INV_TRANSFER_OUTS;
					// Same result as the first switch for types that are not listed.
					default:
						return "";
				}
			}
		}

		#region Constructors
		/// <summary>
		/// Parameterless constructor with an empty body. The field initializers above, such as the
		/// value list, appearance and deleted-contents list, still run before it.
		/// </summary>
		public frmOrderCard() { }
		#endregion

	}
}
