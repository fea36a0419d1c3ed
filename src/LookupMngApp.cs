/*
 * Presents modal lookup lists for point-of-purchase records (charges, purchasers, payment terms,
 * ship methods, stores, items, matrices, suppliers, invoices, receipts, orders, batches, user
 * roles and tenders) and copies the chosen row into the caller's ILookupable. Most lookup methods
 * keep their list form in a field and build it on first use. They Initialize it against the
 * matching GlobalRMS.TableSchema entry, refuse while it is already visible, Open it for the given
 * timestamp, preselect the current ID and show it as a dialog. A form that fails to initialize or
 * open is disposed and cleared so the next call rebuilds it, while a form the user closes stays
 * cached for reuse. Table routes generic lookups by name, Close disposes cached forms before the
 * base manager closes, and item drill-down actions come back through ShowItemDrillDown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Forms.Base;
using System.Drawing;

namespace MELDADEX.POP
{
	/// <summary>
	/// Extends LookupManager by overriding Table, Close and Supplier and adding typed lookup
	/// methods; each form field below holds one list form between calls.
	/// </summary>
	public class LookupMngApp : LookupManager 
	{
		private frmChargeList _fCharge;
		private frmPurchaserList _fPurchaser;
		private frmPayTermList _fPayTerm;
		private frmShipViaList _fShipVia;
		private frmStoreList _fStoreList;
		private frmItemList _fItem1;
		private frmItemList _fItem2;
		private frmMatrixList _fMatrix;
		private frmSupplierList _fSupplier;
		private frmInvoiceList _fInvoice;
		private frmReceiptList _fReceipt;
		private frmOrderList _fOrder;
		private frmItemListMulti _fItemM;
		private frmBBItemsList _fBBItem;
		private frmBatchList _fBatch;
		private frmUserRoleList _fUserRoleList;
		private frmRMSTenderList _fRMSTenderList;

		/// <summary>
		/// Both flags are passed to the constructor of the primary item list only when Item builds
		/// it, so on an already cached form they take effect only after that form is rebuilt.
		/// </summary>
		private Boolean _CHECK_INVOFFLINEFORM = false;
		private Boolean _ALLOW_DONOTORDER = false;
		
		/// <summary>
		/// Name matching ignores case because the name is lowercased first, so "Item" and "ITEM"
		/// both reach Item with no supplier filter. Any other name goes to the base manager
		/// together with the subtype, which the four cases here do not use.
		/// </summary>
		public override bool	Table(string table, int subtype, ILookupable lookup, DateTime timestamp)
		{
			switch (table.ToLower())
			{
				case	"charge":		return Charge(lookup, timestamp);
				case	"purchaser":	return Purchaser(lookup, timestamp);
				case	"item":			return Item(lookup, timestamp, null);	
				case	"supplier":		return Supplier(lookup, timestamp);
				default:				return base.Table(table, subtype, lookup, timestamp);
			}
		}

		/// <summary>
		/// Each checked form is disposed and its field nulled before the base Close runs, so a
		/// lookup made after Close builds those forms from scratch.
		/// </summary>
		public override void Close()
		{
			if (_fCharge != null)
			{
				_fCharge.Dispose();
				_fCharge = null;
			}
			if (_fPurchaser != null)
			{
				_fPurchaser.Dispose();
				_fPurchaser = null;
			}
			if (_fPayTerm != null)
			{
				_fPayTerm.Dispose();
				_fPayTerm = null;
			}
			if (_fShipVia != null)
			{
				_fShipVia.Dispose();
				_fShipVia = null;
			}
			if (_fItem1 != null)
			{
				_fItem1.Dispose();
				_fItem1 = null;
			}
			if (_fItem2 != null)
			{
				_fItem2.Dispose();
				_fItem2 = null;
			}
			if (_fMatrix != null)
			{
				_fMatrix.Dispose();
				_fMatrix = null;
			}
			if (_fSupplier != null)
			{
				_fSupplier.Dispose();
				_fSupplier = null;
			}
			if (_fInvoice != null)
			{
				_fInvoice.Dispose();
				_fInvoice = null;
			}
			if (_fReceipt != null)
			{
				_fReceipt.Dispose();
				_fReceipt = null;
			}
			if (_fOrder != null)
			{
				_fOrder.Dispose();
				_fOrder = null;
			}
			if (_fBBItem != null)
			{
				_fBBItem.Dispose();
				_fBBItem = null;
			}
			base.Close();
		}
		
		/// <summary>
		/// Returns true only when the dialog closes with OK and GetRow fills the lookup; after a
		/// Cancel the form stays cached and the next call skips Initialize. A call made while the
		/// form is visible returns false, which stops the same form from being opened twice.
		/// </summary>
		public virtual bool Charge(ILookupable lookup, DateTime timestamp)
		{
			if (_fCharge == null)
			{			
				_fCharge = new frmChargeList();
				// On Initialize failure the half-built form is disposed and the field reset, so
				// the next call retries construction instead of reusing a broken form.
				if (!_fCharge.Initialize(GlobalRMS.TableSchema["Charge"], true))
				{
					_fCharge.Dispose();
					_fCharge = null;
					return false;
				}
			}
	        	else if (_fCharge.Visible)
				return false;
	
			// If Open fails for this timestamp the form is dropped, forcing a full rebuild on the
			// next call.
			if (_fCharge.Open(timestamp))
			{
				// Positions the list on the caller's current ID so the dialog opens on the
				// existing value.
				_fCharge.FindByID(lookup.ID);

				if (_fCharge.ShowDialog() == DialogResult.OK)
					return _fCharge.GetRow(lookup);
			}
			else
			{
				_fCharge.Dispose();
				_fCharge = null;
			}

			return false;
		}
		
		/// <summary>
		/// Same cached-form lifecycle as Charge, using the Purchaser schema.
		/// </summary>
		public virtual bool Purchaser(ILookupable lookup, DateTime timestamp)
		{
			if (_fPurchaser == null)
			{			
				_fPurchaser = new frmPurchaserList();
				if (!_fPurchaser.Initialize(GlobalRMS.TableSchema["Purchaser"], true))
				{
					_fPurchaser.Dispose();
					_fPurchaser = null;
					return false;
				}
			}
		    	else if (_fPurchaser.Visible)
				return false;
	
			if (_fPurchaser.Open(timestamp))
			{
				_fPurchaser.FindByID(lookup.ID);

				if (_fPurchaser.ShowDialog() == DialogResult.OK)
					return _fPurchaser.GetRow(lookup);
			}
			else
			{
				_fPurchaser.Dispose();
				_fPurchaser = null;
			}

			return false;
		}
		
		/// <summary>
		/// Same cached-form lifecycle as Charge, using the PayTerm schema.
		/// </summary>
		public virtual bool PayTerm(ILookupable lookup, DateTime timestamp)
		{
			if (_fPayTerm == null)
			{			
				_fPayTerm = new frmPayTermList();
				if (!_fPayTerm.Initialize(GlobalRMS.TableSchema["PayTerm"], true))
				{
					_fPayTerm.Dispose();
					_fPayTerm = null;
					return false;
				}
			}
		    	else if (_fPayTerm.Visible)
				return false;
	
			if (_fPayTerm.Open(timestamp))
			{
				_fPayTerm.FindByID(lookup.ID);

				if (_fPayTerm.ShowDialog() == DialogResult.OK)
					return _fPayTerm.GetRow(lookup);
			}
			else
			{
				_fPayTerm.Dispose();
				_fPayTerm = null;
			}

			return false;
		}
		
		/// <summary>
		/// Same cached-form lifecycle as Charge, using the ShipVia schema.
		/// </summary>
		public virtual bool ShipVia(ILookupable lookup, DateTime timestamp)
		{
			if (_fShipVia == null)
			{			
				_fShipVia = new frmShipViaList();
				if (!_fShipVia.Initialize(GlobalRMS.TableSchema["ShipVia"], true))
				{
					_fShipVia.Dispose();
					_fShipVia = null;
					return false;
				}
			}
		    	else if (_fShipVia.Visible)
				return false;
	
			if (_fShipVia.Open(timestamp))
			{
				_fShipVia.FindByID(lookup.ID);

				if (_fShipVia.ShowDialog() == DialogResult.OK)
					return _fShipVia.GetRow(lookup);
			}
			else
			{
				_fShipVia.Dispose();
				_fShipVia = null;
			}

			return false;
		}
		
		/// <summary>
		/// Same cached-form lifecycle as Charge, using the Store schema.
		/// </summary>
		public virtual bool StoreList(ILookupable lookup, DateTime timestamp)
		{
			if (_fStoreList == null)
			{			
				_fStoreList = new frmStoreList();
				if (!_fStoreList.Initialize(GlobalRMS.TableSchema["Store"], true))
				{
					_fStoreList.Dispose();
					_fStoreList = null;
					return false;
				}
			}
		    	else if (_fStoreList.Visible)
				return false;
	
			if (_fStoreList.Open(timestamp))
			{
				_fStoreList.FindByID(lookup.ID);

				if (_fStoreList.ShowDialog() == DialogResult.OK)
					return _fStoreList.GetRow(lookup);
			}
			else
			{
				_fStoreList.Dispose();
				_fStoreList = null;
			}

			return false;
		}
		
		/// <summary>
		/// Same cached-form lifecycle as Charge, using the bbitem schema.
		/// </summary>
		public virtual bool BBTransactions(ILookupable lookup, DateTime timestamp)
		{
			if (_fBBItem == null)
			{
				_fBBItem = new frmBBItemsList();
				if (!_fBBItem.Initialize(GlobalRMS.TableSchema["bbitem"], true))
				{
					_fBBItem.Dispose();
					_fBBItem = null;
					return false;
				}
			}
			else if (_fBBItem.Visible)
				return false;

			if (_fBBItem.Open(timestamp))
			{
				_fBBItem.FindByID(lookup.ID);

				if (_fBBItem.ShowDialog() == DialogResult.OK)
					return _fBBItem.GetRow(lookup);
			}
			else
			{
				_fBBItem.Dispose();
				_fBBItem = null;
			}

			return false;
		}

		/// <summary>
		/// Builds a new wizard on each call, hands it the filter and blocks until it closes;
		/// nothing is returned to the caller.
		/// </summary>
		public void OpenPrintLabelWizard(Object items, Dictionary<string, string> filterExpression)
		{
			frmWizard objFrmWizard = new frmWizard(items);

			objFrmWizard.filterExpression = filterExpression;
			objFrmWizard.ShowDialog();
		}

		/// <summary>
		/// Handles drill-down requests from the item lists. For ItemTreePricing the item must be an
		/// object array with a borItem at index 0 and a Boolean at index 1, which become the
		/// pricing form's record and visibility flag; the record is then opened in view mode by its
		/// ID. ShowReport expects the item to be a report number string. Any other action is
		/// ignored.
		/// </summary>
		private void ShowItemDrillDown(Object item, ActionType drillDown, Dictionary<string, string> filterExpression)
		{
			switch (drillDown)
			{
				case ActionType.ItemTreePricing:
					Object[] cItem = (Object[])item;
					borItem oItem = (borItem)cItem[0];
					Boolean pVisible = (Boolean)cItem[1];
					frmItemPrice formItem = new frmItemPrice(oItem, pVisible);
					formItem.OpenRecord(CardFormAction.View, oItem.ID);
					formItem.ShowDialog();
					break;
				case ActionType.OpenLabelWizard:
					OpenPrintLabelWizard(item, filterExpression);
					break;
				case ActionType.ShowReport:
					string reportNo = (string)item;
					Global.FormApp.ShowReport(reportNo, filterExpression);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Stores the offline-form flag and, when the do-not-order flag differs from the stored
		/// one, clears the cached primary item form so the next build receives the new value; it
		/// then delegates to Global.LookupApp's three-argument Item. For example, calls with false
		/// and then true clear the field once, and a second call with true keeps the form. A change
		/// to the offline flag alone does not clear the form.
		/// </summary>
		public virtual bool Item(ILookupable lookup, DateTime timestamp, recLookup supplier, bool CHECK_INVOFFLINEFORM, bool ALLOW_DONOTORDER)
		{
			_CHECK_INVOFFLINEFORM = CHECK_INVOFFLINEFORM;
			if (_ALLOW_DONOTORDER != ALLOW_DONOTORDER)
			{
				_fItem1 = null;
				_ALLOW_DONOTORDER = ALLOW_DONOTORDER;
			}
			return Global.LookupApp.Item(lookup, timestamp, supplier);
		}

		public virtual bool Item(ILookupable lookup, DateTime timestamp, recLookup supplier)
		{
			if (_fItem1 == null)
			{
				// The drill-down handler is passed to the constructor and is also attached to the
				// ShowDrillDown event.
				_fItem1 = new frmItemList(new Action<Object, ActionType, Dictionary<string, string>>(ShowItemDrillDown), _CHECK_INVOFFLINEFORM, _ALLOW_DONOTORDER);
				_fItem1.ShowDrillDown += new Action<Object, ActionType, Dictionary<string, string>>(ShowItemDrillDown);
				if (!_fItem1.Initialize(GlobalRMS.TableSchema["Item"], true))
				{
					_fItem1.Dispose();
					_fItem1 = null;
					return false;
				}
			}
	       	   else if (_fItem1.Visible)
				return false;
			// The supplier filter is reapplied on every call, cached form included, before Open
			// loads rows, so each lookup reflects the current supplier.
			_fItem1.SetSupplierFilter(timestamp, supplier);
		   
			if (_fItem1.Open(timestamp))
			{
				// An ID of zero means there is no current selection, so the code is used to
				// position by key instead; with neither, the list opens unpositioned.
				if (lookup.ID != 0)
				{ _fItem1.FindByID(lookup.ID);
				}
				else if (!String.IsNullOrEmpty(lookup.Code))
				{
					_fItem1.FindByKey(lookup.Code);
				}

				if (_fItem1.ShowDialog() == DialogResult.OK)
					return _fItem1.GetRow(lookup);
			}
			else
			{
				_fItem1.Dispose();
				_fItem1 = null;
			}

			return false;
		}

		/// <summary>
		/// Keeps a separate cached form limited to non-inventory items, built with both flags
		/// false. If either Initialize or the item type filter fails, the form is discarded.
		/// </summary>
		public virtual bool ItemNI(ILookupable lookup, DateTime timestamp)
		{
			if (_fItem2 == null)
			{
				_fItem2 = new frmItemList(new Action<Object, ActionType, Dictionary<string, string>>(ShowItemDrillDown), false, false);
				if (!_fItem2.Initialize(GlobalRMS.TableSchema["Item"], true) || !_fItem2.SetItemTypeFilter(ItemType.NonInventory))
				{
					_fItem2.Dispose();
					_fItem2 = null;
					return false;
				}
			}
		    	else if (_fItem2.Visible)
				return false;
	
			if (_fItem2.Open(timestamp))
			{
				_fItem2.FindByID(lookup.ID);

				if (_fItem2.ShowDialog() == DialogResult.OK)
					return _fItem2.GetRow(lookup);
			}
			else
			{
				_fItem2.Dispose();
				_fItem2 = null;
			}

			return false;
		}
		
		/// <summary>
		/// Resolves an item without showing a dialog. After filtering and opening, it positions by
		/// ID or by item lookup code and copies the current row straight into the lookup, returning
		/// false when a code is given but not found. It shares the primary item form with Item, so
		/// whichever method builds that form first fixes its constructor flags (false here).
		/// </summary>
		public virtual bool ItemShow(ILookupable lookup, DateTime timestamp, recLookup supplier)
		{
			if (_fItem1 == null)
			{
				_fItem1 = new frmItemList(new Action<Object, ActionType, Dictionary<string, string>>(ShowItemDrillDown), false, false);
				if (!_fItem1.Initialize(GlobalRMS.TableSchema["Item"], true))
				{
					_fItem1.Dispose();
					_fItem1 = null;
					return false;
				}
			}

		    	else if (_fItem1.Visible)
				return false;
			_fItem1.SetSupplierFilter(timestamp, supplier);
		   
			if (_fItem1.Open(timestamp))
			{
				if (lookup.ID != 0)
				{
					_fItem1.FindByID(lookup.ID);
				}
				else if (!String.IsNullOrEmpty(lookup.Code))
				{
					if (!_fItem1.FindByItemLookUpCode(lookup.Code))
						return false;
				}

				// With a zero ID and an empty code neither search runs, so the returned row is
				// whatever the opened list is positioned on.
				return _fItem1.GetRow(lookup);
			}
			else
			{
				_fItem1.Dispose();
				_fItem1 = null;
				return false; 
			}

		}

		/// <summary>
		/// Multi-select item lookup against the label-wizard schema. The supplier filter comes from
		/// objArray rather than the supplier parameter, and the user filters come from the lookup.
		/// Returns true whenever Open succeeds, even on Cancel; the selected rows are written into
		/// lookup and objArray only when the dialog ends with OK.
		/// </summary>
		public virtual bool ItemMulti(
			ILookupable lookup, 
			DateTime timestamp, 
			recLookup supplier, 
			ArrayList objArray)
		{ 
			if (_fItemM == null)
			{ 
				_fItemM = new frmItemListMulti();
				if (!_fItemM.Initialize(GlobalRMS.TableSchema["ItemForLabelWizard"], true))
				{
					_fItemM.Dispose();
					_fItemM = null;
					return false;
				}
			}
		    	else if (_fItemM.Visible)
				return false;
	
			_fItemM.SetSupplierFilter(objArray);
			_fItemM.SetUserFilters(lookup);
			
			if (_fItemM.Open(timestamp))
			{
				// Transparency is enabled on the cached form before every ShowDialog.
				_fItemM.AllowTransparency = true;				
				if (_fItemM.ShowDialog() == DialogResult.OK)
					_fItemM.GetRowMulti(lookup, objArray);
				return true;
			}
			else
			{
				_fItemM.Dispose();
				_fItemM = null;
			}

			return false;
		}

		/// <summary>
		/// Follows the four-argument overload, except that the do-not-order choice is set only when
		/// the form is first built; a cached form keeps the value it was created with.
		/// </summary>
		public virtual bool ItemMulti(
			ILookupable lookup, 
			DateTime timestamp, 
			recLookup supplier, 
			ArrayList objArray,
			bool includingDoNotOrder = false)
		{
			if (_fItemM == null)
			{
				_fItemM = new frmItemListMulti();
				_fItemM.IncludingDoNotOrder = includingDoNotOrder;
				if (!_fItemM.Initialize(GlobalRMS.TableSchema["ItemForLabelWizard"], true))
				{
					_fItemM.Dispose();
					_fItemM = null;
					return false;
				}
			}
			else if (_fItemM.Visible)
				return false;

			_fItemM.SetSupplierFilter(objArray);
			_fItemM.SetUserFilters(lookup);

			if (_fItemM.Open(timestamp))
			{
				_fItemM.AllowTransparency = true;
				if (_fItemM.ShowDialog() == DialogResult.OK)
					_fItemM.GetRowMulti(lookup, objArray);
				return true;
			}
			else
			{
				_fItemM.Dispose();
				_fItemM = null;
			}

			return false;
		}

		/// <summary>
		/// Builds a new matrix form on every call instead of reusing the field, and filters it by
		/// the supplier's ID before opening; a failure in Initialize or in the filter disposes the
		/// form and returns false.
		/// </summary>
		public virtual bool Matrix(ILookupable lookup, DateTime timestamp, recLookup supplier = null)
		{
			_fMatrix = new frmMatrixList();

			if (!_fMatrix.Initialize(GlobalRMS.TableSchema["Matrix"], true) || !_fMatrix.SetPurchFilter(supplier.ID))
			{
				_fMatrix.Dispose();
				_fMatrix = null;
				return false;
			}
		    	else if (_fMatrix.Visible)
				return false;
	
			if (_fMatrix.Open(timestamp))
			{
				_fMatrix.FindByID(lookup.ID);

				if (_fMatrix.ShowDialog() == DialogResult.OK)
					return _fMatrix.GetRow(lookup);
			}
			else
			{
				_fMatrix.Dispose();
				_fMatrix = null;
			}

			return false;
		}
		
		/// <summary>
		/// Overrides the base supplier lookup; unlike the other lookups, Initialize receives the
		/// lookup itself rather than a flag.
		/// </summary>
		public override bool Supplier(ILookupable lookup, DateTime timestamp)
		{
			if (_fSupplier == null)
			{
				_fSupplier = new frmSupplierList();
				if (!_fSupplier.Initialize(GlobalRMS.TableSchema["Supplier"], lookup))
				{
					_fSupplier.Dispose();
					_fSupplier = null;
					return false;
				}
			}
		    	else if (_fSupplier.Visible)
				return false;
	
			if (_fSupplier.Open(timestamp))
			{
				_fSupplier.FindByID(lookup.ID);

				if (_fSupplier.ShowDialog() == DialogResult.OK)
					return _fSupplier.GetRow(lookup);
			}
			else
			{
				_fSupplier.Dispose();
				_fSupplier = null;
			}

			return false;
		}
		
		/// <summary>
		/// The invoice type, the open-state check and a 700 by 600 window size are reapplied on
		/// every call, so a cached form reflects the current arguments.
		/// </summary>
		public bool Invoice(ILookupable lookup, DateTime timestamp, InvoiceType itype, bool open)
		{
			if (_fInvoice == null)
			{
				_fInvoice = new frmInvoiceList();
				if (!_fInvoice.Initialize(GlobalRMS.TableSchema["Invoice"], true))
				{
					_fInvoice.Dispose();
					_fInvoice = null;
					return false;
				}
			}
		    	else if (_fInvoice.Visible)
				return false;

			_fInvoice.SetInvoiceCheck(itype, open);
			_fInvoice.Size = new Size(700, 600);

			if (_fInvoice.Open(timestamp))
			{
				_fInvoice.FindByID(lookup.ID);

				if (_fInvoice.ShowDialog() == DialogResult.OK)
					return _fInvoice.GetRow(lookup);
			}
			else
			{
				_fInvoice.Dispose();
				_fInvoice = null;
			}

			return false;
		}
				
		/// <summary>
		/// The receipt type is reapplied on every call before Open, so a cached form follows the
		/// current argument.
		/// </summary>
		public bool Receipt(ILookupable lookup, DateTime timestamp, ReceiptType rtype)
		{
			if (_fReceipt == null)
			{
				_fReceipt = new frmReceiptList();
				if (!_fReceipt.Initialize(GlobalRMS.TableSchema["Receipt"], true))
				{
					_fReceipt.Dispose();
					_fReceipt = null;
					return false;
				}
			}
		    	else if (_fReceipt.Visible)
				return false;

			_fReceipt.SetReceiptCheck(rtype);

			if (_fReceipt.Open(timestamp))
			{
				_fReceipt.FindByID(lookup.ID);

				if (_fReceipt.ShowDialog() == DialogResult.OK)
					return _fReceipt.GetRow(lookup);
			}
			else
			{
				_fReceipt.Dispose();
				_fReceipt = null;
			}

			return false;
		}
				
		/// <summary>
		/// The order type, open state and supplier are reapplied on every call before Open loads
		/// rows.
		/// </summary>
		public bool Order(ILookupable lookup, DateTime timestamp, 
			PurchaseOrderType otype, bool open, recLookup supplier)
		{
			if (_fOrder == null)
			{
				_fOrder = new frmOrderList();
				if (!_fOrder.Initialize(GlobalRMS.TableSchema["Order"], true))
				{
					_fOrder.Dispose();
					_fOrder = null;		
					return false;
				}
			}
		    	else if (_fOrder.Visible)
				return false;

			_fOrder.SetOrderCheck(otype, open, supplier);

			if (_fOrder.Open(timestamp))
			{
				_fOrder.FindByID(lookup.ID);

				if (_fOrder.ShowDialog() == DialogResult.OK)
					return _fOrder.GetRow(lookup);
			}
			else
			{
				_fOrder.Dispose();
				_fOrder = null;
			}

			return false;
		}
		
		/// <summary>
		/// The batch form is constructed with a true argument and otherwise follows the same cached
		/// lifecycle as Charge.
		/// </summary>
		public bool Batch(ILookupable lookup, DateTime timestamp)
		{
			if (_fBatch == null)
			{
				_fBatch = new frmBatchList(true);
				if (!_fBatch.Initialize(GlobalRMS.TableSchema["Batch"], true))
				{
					_fBatch.Dispose();
					_fBatch = null;
					return false;
				}
			}
			else if (_fBatch.Visible)
				return false;

			if (_fBatch.Open(timestamp))
			{
				_fBatch.FindByID(lookup.ID);

				if (_fBatch.ShowDialog() == DialogResult.OK)
					return _fBatch.GetRow(lookup);
			}
			else
			{
				_fBatch.Dispose();
				_fBatch = null;
			}

			return false;
		}

		/// <summary>
		/// A new form is created on every call with the given list type, replacing any previous one
		/// in the field, so the role list always matches ListType.
		/// </summary>
		public virtual bool UserRole(ILookupable lookup, DateTime timestamp, int ListType)
		{

			_fUserRoleList = new frmUserRoleList(ListType);
			if (!_fUserRoleList.Initialize(GlobalRMS.TableSchema["userrole"], true))
			{
				_fUserRoleList.Dispose();
				_fUserRoleList = null;
				return false;
			}

			else if (_fUserRoleList.Visible)
				return false;

			if (_fUserRoleList.Open(timestamp))
			{
				_fUserRoleList.FindByID(lookup.ID);

				if (_fUserRoleList.ShowDialog() == DialogResult.OK)
					return _fUserRoleList.GetRow(lookup);
			}
			else
			{
				_fUserRoleList.Dispose();
				_fUserRoleList = null;
			}

			return false;
		}

		/// <summary>
		/// The additional detail type is assigned before Initialize, and only when the form is
		/// first built.
		/// </summary>
		public virtual bool Tender(ILookupable lookup, DateTime timestamp)
		{

			if (_fRMSTenderList == null)
			{
				_fRMSTenderList = new frmRMSTenderList();
				_fRMSTenderList.AdditionalDetailType = 8;
				if (!_fRMSTenderList.Initialize(GlobalRMS.TableSchema["Tender"], true))
				{
					_fRMSTenderList.Dispose();
					_fRMSTenderList = null;
					return false;
				}
			}

			else if (_fRMSTenderList.Visible)
				return false;

			if (_fRMSTenderList.Open(timestamp))
			{
				_fRMSTenderList.FindByID(lookup.ID);

				if (_fRMSTenderList.ShowDialog() == DialogResult.OK)
					return _fRMSTenderList.GetRow(lookup);
			}
			else
			{
				_fRMSTenderList.Dispose();
				_fRMSTenderList = null;
			}

			return false;
		}

	}
}
