/*
 * Lets a user build an order-number mask from two-letter field codes, a separator and three
 * constant values, and shows a live example of the resulting number. A constructor either takes
 * the separator and constants directly or reads them from the POP_Mask table for the order type.
 * On load, FillGrid turns the current mask into selected grid rows and then appends the remaining
 * default codes unselected. UpdateMask rebuilds the mask from the selected rows in grid order
 * whenever selection, row order, a constant or the separator changes, and asks
 * Global.BRule.Configuration.GetNewMaskOrder for the example. Results are left in the public
 * strMask, strMaskSeperator and strc1–strc3 fields, and FlagProcess keeps the event handlers idle
 * until loading is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Common.Resources.StringConstants;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Forms;


namespace MELDADEX.POP
{
    /// <summary>
    /// Summary description for frmMask.
    /// </summary>
    public class frmMaskOrder : System.Windows.Forms.Form
    {
        #region variable declaration
        /// <summary>
        /// Mask as a run of two-letter codes, optionally joined by the separator. UpdateMask
        /// rewrites it from the grid, so after the dialog closes it holds the edited mask.
        /// </summary>
        public string strMask;
        /// <summary>
        /// Separator text. cmdOk_Click overwrites it with the combo's selected item, which can be
        /// the empty string.
        /// </summary>
        public string strMaskSeperator;
        /// <summary>
        /// Constant values shown in the Value column of the C1, C2 and C3 rows.
        /// grdMask_AfterCellUpdate writes edited values back here, and UpdateMask passes them to
        /// the example generator.
        /// </summary>
        public string strc1;
        public string strc2;
        public string strc3;
        /// <summary>
        /// Default codes offered when they are absent from the mask. CallLoad strips every code it
        /// loads out of this string, so the second CallLoad in FillGrid adds only the leftovers.
        /// For example, mask "SNDA" leaves "C1C2C3TISI".
        /// </summary>
        private string strMaskFields = "C1C2C3SNDATISI";
        /// <summary>
        /// Filled by SetTopItemCustInfo during load.
        /// </summary>
        private string strTopCustAcc = "";
        private int intTopItemID = 0;

        /// <summary>
        /// Chooses the caption in the full constructor and decides whether the 20-character limit
        /// on the example applies.
        /// </summary>
        private MaskOrderType objOrderType = MaskOrderType.PurchaseOrder;
        
        /// <summary>
        /// Column indexes into grdMask rows. They must match the column order created in
        /// FillMaskGrid: Mask fields, Code, Value, Select.
        /// </summary>
        private const int cMaskSelect = 3;
        private const int cValue = 2;
        private const int cMaskLetter = 1;
        private const int cMaskFields = 0;

        /// <summary>
        /// False until frmMask_Load has built the grid. It keeps UpdateMask and the cell handlers
        /// from running while rows and the separator are still being set.
        /// </summary>
        private bool FlagProcess;

        #region Infragistics Controls
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdOk;
        private Infragistics.Win.Misc.UltraButton cmdHelp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ComboBox cmbSeparator;
        private System.Windows.Forms.Label lblShowMask;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Label lblExample;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton cmdDown;
        private Infragistics.Win.Misc.UltraButton cmdUp;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdMask;
        /// <summary>
        /// Backing table for grdMask, replaced by FillMaskGrid and filled row by row by
        /// LoadGridWithString.
        /// </summary>
        private DataTable dtMask = new System.Data.DataTable();
        #endregion

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor: to support inherit forms
        /// </summary>
        public frmMaskOrder() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor: to set up values
        /// </summary>
        /// <param name="Mask"></param>
        /// <param name="MaskSeperator"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="c3"></param>
        /// <param name="objType"></param>
        public frmMaskOrder(string Mask, string MaskSeperator, string c1, string c2, string c3, MaskOrderType objType)
        {
            // Unlike the two-argument constructor, this one takes the separator and constants from
            // the caller instead of the database.
            InitializeComponent();
            this.strMask = Mask;
            this.strMaskSeperator = MaskSeperator;
            this.strc1 = c1;
            this.strc2 = c2;
            this.strc3 = c3;
            this.objOrderType = objType;
            // Any order type not listed here keeps the designer caption "Mask".
            switch (objType)
            {
                case MaskOrderType.PurchaseOrder:
                    this.Text = AppResource.LBL_MASK + " - " + AppResource.LBL_PURCHASE_ORDER;
                    break;
                case MaskOrderType.TransferIn:
                    this.Text = AppResource.LBL_MASK + " - " + AppResource.LBL_TRANSFER_IN;
                    break;
                case MaskOrderType.TransferOut:
                    this.Text = AppResource.LBL_MASK + " - " + AppResource.LBL_TRANSFER_OUT;
                    break;
                case MaskOrderType.SupplierInvoice:
                    this.Text = AppResource.LBL_MASK + " - " + AppResource.INVOICES_FORM_CAPTION;
                    break;
                case MaskOrderType.ARCreditInvoice:
                    this.Text = AppResource.LBL_MASK + " - " + AppResource.LBL_CREDIT_INVOICE;
                    break;
            }
            this.FlagProcess = false;
        }

        /// <summary>
        /// Constructor: to set up values
        /// </summary>
        /// <param name="Mask"></param>
        /// <param name="objType"></param>
        public frmMaskOrder(string Mask, MaskOrderType objType)
        {
            InitializeComponent();
            this.strMask = Mask;
            this.objOrderType = objType;
            // Loads the separator and constants for this order type, because this constructor
            // receives only the mask.
            this.GetInfo(objType);
            this.FlagProcess = false;
        }

        /// <summary>
        /// This is used to get the information from the mask table
        /// based on the mask order type
        /// </summary>
        /// <param name="objType"></param>
        private void GetInfo(MaskOrderType objType)
        {
            string strWhere = "";
            DataSet dsMask = new DataSet();
            // Reads every POP_Mask row and then filters in memory by Type, the integer value of
            // the enum.
            dsMask = RMSPOP.DB.SqlHelper.ExecuteDataset(((SessionRMS)Global.Session).ConnectionString, CommandType.Text, "SELECT * FROM POP_Mask");
            strWhere = "Type=" + ((int)objType).ToString();

            DataRow[] drMask = dsMask.Tables[0].Select(strWhere);

            // Uses only the first matching row. If no row has this Type, indexing drMask[0]
            // throws.
            this.strMaskSeperator = drMask[0]["Seperator"].ToString();
            this.strc1 = drMask[0]["Constant1"].ToString();
            this.strc2 = drMask[0]["Constant2"].ToString();
            this.strc3 = drMask[0]["Constant3"].ToString();
        }

        /// <summary>
        /// Reads the top item ID and customer account number over a connection of its own, opened
        /// and closed within the call.
        /// </summary>
        private void SetTopItemCustInfo()
        {
            SqlConnection cn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString);
            cn.Open();
            this.intTopItemID = Global.BRule.DbApp.DO.CommandBBConfig.GetTopItemID(cn);
            this.strTopCustAcc = Global.BRule.DbApp.DO.CommandBBConfig.GetTopCustAccNo(cn);
            cn.Close();
        }
        #endregion

        #region Form events

        private void frmMask_Load(object sender, System.EventArgs e)
        {
            // FillGrid must run while FlagProcess is still false, so that separator and cell
            // events raised during setup do not call UpdateMask on a half-built grid.
            this.FillGrid();
            this.SetTopItemCustInfo();
            this.FlagProcess = true;
            // First real UpdateMask call. It fills lblShowMask and lblExample from the rows just
            // loaded.
            UpdateMask();

            //Tool Tip text for example:
            this.SetUpToolTip(lblExample);

            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
        #endregion
       

        
        #region Grid methods
        
        private void ApplyFormat()
        {
        }

        //This is used to format the grid control columns...
        private void grdMask_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Sizes the columns to the grid's width. The per-column widths below are fractions of
            // grdMask.Width: 35%, 28% and 18% for Mask fields, Code and Value.
            e.Layout.AutoFitStyle =Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            // Set Row Selectors to True for the Layout
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // No column selection
            this.grdMask.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            

            if (e.Layout.Bands[0].Columns["value"].ToString() == "C1")
            {
                e.Layout.Bands[0].Columns["value"].CellActivation = Activation.Disabled;
            }

            // Keys are compared in lower case, so they must match the column names from
            // FillMaskGrid apart from case.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn dc in e.Layout.Bands[0].Columns)
            {
                // This sets the column header and maximum width for each column
                switch (dc.Key.ToLower())
                {
                    case "mask fields":
                        dc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        dc.Header.Caption = AppResource.MASKFIELDS;
                        // Mask fields and Code columns are disabled and greyed. Only Value and
                        // Select can take input, and grdMask_BeforeCellUpdate narrows Value
                        // further.
                        dc.CellActivation = Activation.Disabled;
                        dc.CellAppearance.BackColor = Color.Gainsboro;
                        dc.Width = Convert.ToInt32(this.grdMask.Width * 0.35);
                        break;
                        
                    case "code":
                        dc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        dc.Header.Caption = AppResource.FRM_SELECT_CODE;
                        dc.CellActivation = Activation.Disabled;
                        dc.CellAppearance.BackColor = Color.Gainsboro;
                        dc.Width = Convert.ToInt32(this.grdMask.Width * 0.28);
                        break;

                    case "value":
                        dc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        dc.Header.Caption = AppResource.VALUE;
                        dc.Width = Convert.ToInt32(this.grdMask.Width * 0.18);
                        break;

                    case "select":
                        dc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        dc.Header.Caption = AppResource.CMD_SELECT;
                        break;
                }
            }
        }

        private void DisplayGridRows()
        {
            // Applies per-row locks after binding, because they depend on each row's code. Value
            // stays editable only for C1, C2 and C3. The SN row's Select cell is locked, and
            // because LoadGridWithString always adds SN as selected, a sequence number stays in
            // every mask that includes one.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.grdMask.Rows)
            {
                if (r.Cells["Code"].Value.ToString() != "C1") 
                {
                    if (r.Cells["Code"].Value.ToString() != "C2") 
                    {
                        if (r.Cells["Code"].Value.ToString() != "C3") 
                        {
                             r.Cells["Value"].Activation = Activation.NoEdit;
                             r.Cells["Value"].Appearance.BackColor = Color.Gainsboro;
                        }
                    }
                }
                if (r.Cells["Code"].Value.ToString() == "SN")
                {
                    r.Cells["Select"].Activation = Activation.NoEdit;
                    r.Cells["Select"].Appearance.BackColor = Color.Gainsboro;
                    r.Cells["Select"].Selected = true;
                }
            }
        }

        /// <summary>
        /// Sets up the grid display mask fields, Codes, selects and values
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // The empty first item lets "no separator" be chosen. cmdOk_Click falls back to
                // index 0 when nothing is selected.
                this.cmbSeparator.Items.Add("");
                this.cmbSeparator.Items.Add("/");
                this.cmbSeparator.Items.Add("*");
                this.cmbSeparator.Items.Add("%");
                this.cmbSeparator.Items.Add("-");
                // Must be set before CallLoad, which reads cmbSeparator.Text to strip separators
                // out of the stored mask.
                this.cmbSeparator.Text = this.strMaskSeperator;
                this.grdMask.DataSource = null;

                dtMask = FillMaskGrid();
                
                //Some of the grid rows needs to be displayed only on the mask..
                //Set the flag value to true
                
                //All the fields that are in the mask are added first
                this.CallLoad(dtMask, this.strMask, true);
                
                //The all fields which are not in the Mask are added to the grid. Flag value will set to false
                this.CallLoad(dtMask, strMaskFields, false);
                
                // Attached before DataSource is set, so the layout handler runs when the table is
                // bound.
                grdMask.InitializeLayout += new InitializeLayoutEventHandler(grdMask_InitializeLayout);
                this.grdMask.DataSource = dtMask;
                this.DisplayGridRows();

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        //this method is used to fill the detault headers and 
        private DataTable FillMaskGrid()
        {
            try
            {
                //This is used to add data to the grid
                DataTable dtItems = new DataTable();
                // Column order here fixes the cMaskFields, cMaskLetter, cValue and cMaskSelect
                // indexes used by the grid handlers.
                dtItems.Columns.Add("Mask fields", typeof(string));
                dtItems.Columns.Add("Code", typeof(string));
                dtItems.Columns.Add("Value", typeof(string));
                dtItems.Columns.Add("Select", typeof(bool));

                
                return dtItems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //This is used to get the mask fields
        private void CallLoad(DataTable dtMask, string strTemp, bool blnValue)
        {
            // An empty string adds no rows.
            if (strTemp.Length > 0)
            {
                //Remove the mask seperator from the mask string
                if (this.cmbSeparator.Text.ToString().Trim().Length > 0)
                {
                    strTemp = strTemp.Replace(this.cmbSeparator.Text.ToString(), "");
                }

                // Consumes the stripped string two characters at a time, so every code must be
                // exactly two characters. For example, "SNDAC1" yields SN, DA, C1.
                for (; strTemp.Length > 0; strTemp = strTemp.Remove(0, 2))
                {
                    LoadGridWithString(dtMask, strTemp.Substring(0, 2), blnValue);
                    //Remove the loaded items from the default sting, so that the remaining data's will be added with falase flag
                    strMaskFields = strMaskFields.Replace(strTemp.Substring(0, 2), "");
                }
            }
        }

        //This is used to set the values to the grid - method is used to format the strings to the grid controls
        private void LoadGridWithString(DataTable dt, string strLoad, bool blnValue)
        {
            try
            {
                // Unknown codes add no row. CA, DC, IC and PR never appear in strMaskFields, so
                // they get rows only when they are already in the mask.
                switch (strLoad)
                {
                    case "C1":
                        dtMask.Rows.Add(new object[] { AppResource.CONSTANT1, "C1", this.strc1, blnValue });
                        break;
                    case "C2":
                        dtMask.Rows.Add(new object[] { AppResource.CONSTANT2, "C2", this.strc2, blnValue });
                        break;
                    case "C3":
                        dtMask.Rows.Add(new object[] { AppResource.CONSTANT3, "C3", this.strc3, blnValue });
                        break;
                    case "SN":
                        // The sequence-number row is always selected, whatever blnValue says.
                        dtMask.Rows.Add(new object[] { AppResource.SEQNUM, "SN", "", true });
                        break;
                    case "SI":
                        dtMask.Rows.Add(new object[] { AppResource.STORE_ID, "SI", "", blnValue });
                        break;
                    case "CA":
                        dtMask.Rows.Add(new object[] { AppResource.CUST_ACC_NUM, "CA", "", blnValue });
                        break;
                    case "DA":
                        dtMask.Rows.Add(new object[] { AppResource.DATE_DDMMYY, "DA", "", blnValue });
                        break;
                    case "DC":
                        dtMask.Rows.Add(new object[] { AppResource.DEPT_CODE, "DC", "", blnValue });
                        break;
                    case "IC":
                        dtMask.Rows.Add(new object[] { AppResource.ITEMLOOKUPCODE, "IC", "", blnValue });

                        break;
                    case "PR":
                        dtMask.Rows.Add(new object[] { AppResource.LBL_PRICE, "PR", "", blnValue });
                        break;
                    case "TI":
                        dtMask.Rows.Add(new object[] { AppResource.LBL_TIME, "TI", "", blnValue });
                        break;
                }
                this.ApplyFormat();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        #endregion

        #region Move UP - Down
        //This method is used to move up the row
        private void cmdUp_Click(object sender, System.EventArgs e)
        {
            // The top row cannot move up. UpdateMask runs either way because the mask follows row
            // order.
            if (this.grdMask.ActiveRow != null && this.grdMask.ActiveRow.Index >= 1)
                this.grdMask.Rows.Move(this.grdMask.ActiveRow, this.grdMask.ActiveRow.Index - 1);
            UpdateMask();
        }

        //This method is used to move down the row
        private void cmdDown_Click(object sender, System.EventArgs e)
        {
            // The last row cannot move down.
            if (this.grdMask.ActiveRow != null && this.grdMask.ActiveRow.Index < this.grdMask.Rows.Count - 1)
                this.grdMask.Rows.Move(this.grdMask.ActiveRow, this.grdMask.ActiveRow.Index + 1);
            UpdateMask();
        }
        #endregion

        #region Grid events
        //This is used to allow the edit functionality
        private void grdMask_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // Cancels edits on the SN row entirely. In a Value cell, it lets through only the
            // constant rows C1–C3. Edits to other cells, such as Select on non-SN rows, pass.
            if (this.FlagProcess == true)
            {
                if (this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cMaskLetter].Value.ToString() == "SN")
                {
                    e.Cancel = true;
                }
                else if (this.grdMask.ActiveRow.Cells[cValue].Activated == true)
                {
                    switch (this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cMaskLetter].Value.ToString())
                    {
                        case "C1":
                        case "C2":
                        case "C3":
                            e.Cancel = false;
                            break;
                        default:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }
        #endregion

        //This is used to update the mask
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // Order numbers for types other than the two invoice types are limited to 20
            // characters, measured on the generated example. The dialog stays open when the limit
            // is exceeded.
            if (this.objOrderType != MaskOrderType.ARCreditInvoice && this.objOrderType != MaskOrderType.SupplierInvoice && lblExample.Text.Length > 20)
            {
                GlobalRMS.HandleError(this, new ValidationException("Order number length can not be greater than 20 !!", null));
                return;
            }

            this.DialogResult = DialogResult.OK;

            // With nothing selected in the combo, the empty-separator item is chosen, so
            // SelectedItem is never null on the next line.
            if (this.cmbSeparator.SelectedItem == null)
                this.cmbSeparator.SelectedIndex = 0;

            this.strMaskSeperator = this.cmbSeparator.SelectedItem.ToString();
            this.Close();
        }

        // Update the mask label values
        // This is used to resulve the selected mask fields
        // and the values assigned e.g.C1 to 11
        // Value is assigned by the user is:C1/C2/C2
        private void UpdateMask()
        {
            try 
            {
                // Does nothing until load finishes. This matters because setting the separator in
                // FillGrid can raise SelectedValueChanged before the grid is bound.
                if (this.FlagProcess == true)
                {
                    System.Text.StringBuilder sb = new StringBuilder(); ;

                    // Walks rows in their current display order, so Up/Down moves change the code
                    // order. For example, selected rows SN, DA with separator "/" give "SN/DA". An
                    // unselected C1 between them adds nothing.
                    for (int i = 0; i < grdMask.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(this.grdMask.Rows[i].Cells[cMaskSelect].Value) == true)
                        {
                            //Add the seperator to the mask label only if it has more than one item is there...
                            if (this.cmbSeparator.Text.ToString().Length > 0 & sb.Length > 0)
                            {
                                sb.Append(this.cmbSeparator.Text.ToString());
                            }

                            //Append the Mask Code
                            sb.Append(this.grdMask.Rows[i].Cells[cMaskLetter].Value);

                        }
                    }

                    

                    //Update the masklabel as it calls the method which auto generate the mask order number
                    this.strMask = sb.ToString();
                    lblShowMask.Text= this.strMask ;
                    // The example number comes from the business-rule layer using the new mask,
                    // separator and current constants. The length checks in cmdOk_Click and
                    // grdMask_AfterCellUpdate measure this label.
                    lblExample.Text = Global.BRule.Configuration.GetNewMaskOrder(this.strMask, this.cmbSeparator.Text, this.strc1, this.strc2, this.strc3, 0);
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
 
      /// <summary>
      /// Re-renders the mask and example when the separator changes. During FillGrid this is a
      /// no-op because FlagProcess is still false.
      /// </summary>
      private void cmbSeparator_SelectedValueChanged(object sender, System.EventArgs e)
      {
          this.UpdateMask();
      }

      //This is used to display the tool tip...
      private void SetUpToolTip(System.Windows.Forms.Label label)
      {
          // Attaches the title and example text to the given label's tooltip.
          Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip = this.ultraToolTipManager1.GetUltraToolTip(label);
          
          ultraToolTip.ToolTipTitle = AppResource.MASKCODETITLE;
          ultraToolTip.ToolTipText = AppResource.MASKCODEEXAMPLE;
      }

      private void lblExample_MouseHover(object sender, System.EventArgs e)
      {
      }

      // After the mask cell has been updated we need to update the mask label value
      private void grdMask_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
      {
          try
          {
              // A change to a Select cell just rebuilds the mask. A change to a Value cell first
              // copies the new constant into strc1–strc3, so that UpdateMask and the example use
              // it.
              if (this.FlagProcess == true)
              {
                  if (this.grdMask.ActiveRow.Cells[cMaskSelect].Activated == true)
                  {
                      this.UpdateMask();
                  }
                  else if (this.grdMask.ActiveRow.Cells[cValue].Activated == true)
                  {
                      switch (this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cMaskLetter].Value.ToString())
                      {
                          case "C1":
                              this.strc1 = this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cValue].Value.ToString();
                              break;
                          case "C2":
                              this.strc2 = this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cValue].Value.ToString();
                              break;
                          case "C3":
                              this.strc3 = this.grdMask.Rows[this.grdMask.ActiveRow.Index].Cells[cValue].Value.ToString();
                              break;
                      }
                      this.UpdateMask();
                  }

                  // Same 20-character rule as cmdOk_Click. Here it throws into the catch below,
                  // which reports the error, restores the cell's original value and rebuilds the
                  // mask, undoing the edit.
                  if (this.objOrderType != MaskOrderType.ARCreditInvoice && this.objOrderType != MaskOrderType.SupplierInvoice)
                  {
                      if (lblExample.Text.Length > 20)
                      {
                          throw new ValidationException("Order number length can not be greater than 20 !!", null);
                      }
                  }
              }
          }
          catch (Exception ex)
          {
              GlobalRMS.HandleError(this, ex);
              e.Cell.Value = e.Cell.OriginalValue;
              this.UpdateMask();
          }
      }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip manager created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. cmdCancel carries DialogResult.Cancel so it closes the dialog without a
        /// click handler, and cmbSeparator uses DropDownList so only the items added in FillGrid
        /// can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaskOrder));
            this.cmdDown = new Infragistics.Win.Misc.UltraButton();
            this.cmdUp = new Infragistics.Win.Misc.UltraButton();
            this.lblExample = new System.Windows.Forms.Label();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSeparator = new System.Windows.Forms.ComboBox();
            this.lblShowMask = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdOk = new Infragistics.Win.Misc.UltraButton();
            this.cmdHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.grdMask = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMask)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDown
            // 
            this.cmdDown.Location = new System.Drawing.Point(286, 3);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(76, 26);
            this.cmdDown.TabIndex = 5;
            this.cmdDown.Text = "&Down";
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Location = new System.Drawing.Point(204, 3);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(76, 27);
            this.cmdUp.TabIndex = 4;
            this.cmdUp.Text = "&Up";
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // lblExample
            // 
            this.lblExample.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExample.ForeColor = System.Drawing.Color.Red;
            this.lblExample.Location = new System.Drawing.Point(85, 59);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(528, 24);
            this.lblExample.TabIndex = 2;
            this.lblExample.MouseHover += new System.EventHandler(this.lblExample_MouseHover);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(3, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(76, 24);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "Example";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(3, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(76, 24);
            this.ultraLabel2.TabIndex = 22;
            this.ultraLabel2.Text = "Mask";
            // 
            // cmbSeparator
            // 
            this.cmbSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeparator.FormattingEnabled = true;
            this.cmbSeparator.Location = new System.Drawing.Point(85, 3);
            this.cmbSeparator.Name = "cmbSeparator";
            this.cmbSeparator.Size = new System.Drawing.Size(118, 21);
            this.cmbSeparator.TabIndex = 0;
            this.cmbSeparator.SelectedValueChanged += new System.EventHandler(this.cmbSeparator_SelectedValueChanged);
            // 
            // lblShowMask
            // 
            this.lblShowMask.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblShowMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowMask.ForeColor = System.Drawing.Color.Red;
            this.lblShowMask.Location = new System.Drawing.Point(85, 31);
            this.lblShowMask.Name = "lblShowMask";
            this.lblShowMask.Size = new System.Drawing.Size(528, 24);
            this.lblShowMask.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(76, 24);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "Separator";
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(537, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Cancel";
            // 
            // cmdOk
            // 
            this.cmdOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdOk.Location = new System.Drawing.Point(455, 3);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdHelp.Location = new System.Drawing.Point(3, 3);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(76, 26);
            this.cmdHelp.TabIndex = 8;
            this.cmdHelp.Text = "&Help";
            this.cmdHelp.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblExample);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmbSeparator);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblShowMask);
            this.ultraPanel1.Location = new System.Drawing.Point(5, 5);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(620, 90);
            this.ultraPanel1.TabIndex = 2;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdUp);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdHelp);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdDown);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdOk);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdCancel);
            this.ultraPanel2.Location = new System.Drawing.Point(5, 331);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(620, 34);
            this.ultraPanel2.TabIndex = 3;
            // 
            // grdMask
            // 
            this.grdMask.Location = new System.Drawing.Point(5, 101);
            this.grdMask.Name = "grdMask";
            this.grdMask.Size = new System.Drawing.Size(620, 224);
            this.grdMask.TabIndex = 4;
            this.grdMask.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdMask_AfterCellUpdate);
            this.grdMask.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdMask_BeforeCellUpdate);
            // 
            // frmMaskOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 371);
            this.Controls.Add(this.grdMask);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMaskOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mask";
            this.Load += new System.EventHandler(this.frmMask_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMask)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
