/*
 * Lets the user define a new label layout or pick an existing label file, then opens the report
 * designer on it. On load the form opens a SQL connection, creates the POPLabel table and runs a
 * query against it, so the report manager gets a NewDataset source with item, lot, supplier and
 * related columns, plus a StoreInfo source read from the configuration table. That connection
 * stays open until the form closes, when DropTemp drops the table. For a new label,
 * CreateLabelManual2 builds a report document from the editors, adds four parameters and a
 * placement script from GetManualScript, saves it under the Labels folder and opens it. For an
 * existing label, the editor button loads the file into objdoc, and Save writes edited margins,
 * columns and rows back when the file carries those four parameters, then opens the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using PerpetuumSoft.Reporting.Components;
using MELDADEX.RMSPOP.Common;
using System.IO;
using MELDADEX.RMSPOP.Common.BusinessObjects;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Framework.Drawing;
using FieldInfo = System.Reflection.FieldInfo;
using BindingFlags = System.Reflection.BindingFlags;
using Infragistics.Win;

using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Resources;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Common;
using MELDADEX.APP.Admin.Core;

namespace MELDADEX.POP
{
    public partial class frmLabelDesigner : frmBaseCard
    {
        /// <summary>
        /// Result of Load's label query, registered with reportManager1 under the name NewDataset.
        /// </summary>
        private DataSet objDs;
        /// <summary>
        /// Opened by CreateReportTable during Load and used by every query in the form. DropTemp
        /// closes it when the form closes.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Label document loaded by the file dialog handler. ToolbarClicked reads it, and may
        /// rewrite it, when Save is pressed on the existing-label path.
        /// </summary>
        private PerpetuumSoft.Reporting.DOM.Document objdoc;
        private Infragistics.Win.Misc.UltraGroupBox frmLabelProperties;
        private Infragistics.Win.Misc.UltraLabel lblRowMargin;
        private Infragistics.Win.Misc.UltraLabel lblHeight;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLableName;
        private Infragistics.Win.Misc.UltraLabel lblDesc;
        private Infragistics.Win.Misc.UltraLabel lblColMargin;
        private Infragistics.Win.Misc.UltraLabel lblWidth;
        private Infragistics.Win.Misc.UltraLabel lblLeftMargin;
        private Infragistics.Win.Misc.UltraLabel lblTop;
        private Infragistics.Win.Misc.UltraLabel lblCol;
        private Infragistics.Win.Misc.UltraLabel Gridlabel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLabelDesigner_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLabelDesigner_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLabelDesigner_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLabelDesigner_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnit;
        private System.Windows.Forms.RadioButton optLandscape;
        private ReportManager reportManager1;
        private Infragistics.Win.Misc.UltraLabel lblRightMargin;
        private Infragistics.Win.Misc.UltraLabel lblBottomMargin;
        private System.Windows.Forms.RadioButton chkPortrait;
        private Infragistics.Win.Misc.UltraLabel lblOrientation;
        private Infragistics.Win.Misc.UltraLabel lblUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlLabelHeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGridSize;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCols;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLeftMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTopMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlRowMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtColMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRightMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBottomMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLabelWidth;
        private FileReportSlot ReportSlot;
        private RadioButton optNew;
        private RadioButton OptOldLabel;
        private GroupBox frmOLdLabelProperties;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbLabel;
        private ImageList imgList;
        private OpenFileDialog dlgFileName;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRows;
        private Infragistics.Win.Misc.UltraLabel lblRow;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtColMargin2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCols2;
        private Infragistics.Win.Misc.UltraLabel lblCols;
        private Infragistics.Win.Misc.UltraLabel lblCMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRows2;
        private Infragistics.Win.Misc.UltraLabel lblRow1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlRowMargin2;
        private Infragistics.Win.Misc.UltraLabel lblRMargin;
        private Infragistics.Win.Misc.UltraLabel lblUnit1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUnit;
        /// <summary>
        /// Table name put in place of #POPLabel in every query. CreateReportTable sets it to
        /// POPLabel.
        /// </summary>
        private string strTempTableName = "";


        /// <summary>
        /// Builds the designer layout, then localizes captions and trims the inherited ribbon. The
        /// data and navigation groups are hidden, as are the new, edit, delete, copy, refresh and
        /// extra save tools. SAVE1 is captioned as save-and-open-designer, and ToolbarClicked
        /// handles it.
        /// </summary>
        public frmLabelDesigner()
        {
            InitializeComponent();
            this.Text = AppResource.MERCH_LBL_DESIGNER;
            AssignLabel();
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Tools["SAVE1"].SharedProps.Caption = AppResource.BTN_TOOLBAR_SAVE_OPEN_DESIGNER;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Caption = "";
            _toolBar.Tools["NEW"].SharedProps.Visible = false;
            _toolBar.Tools["EDIT"].SharedProps.Visible = false;
            _toolBar.Tools["DELETE"].SharedProps.Visible = false;
            _toolBar.Tools["COPY"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Tools["CLOSE"].SharedProps.Caption = AppResource.CMD_CLOSE;
            _toolBar.Ribbon.Tabs["HOME"].Caption = AppResource.LBL_HOME;
        }

        /// <summary>
        /// Replaces the English captions set in InitializeComponent with resource strings. The
        /// existing-label group's labels reuse the same keys as their new-label counterparts.
        /// </summary>
        private void AssignLabel()
        {
            optNew.Text = AppResource.LABELDESIGNER_PROPERTIES;
            lblDesc.Text = AppResource.LBL_TENDER_DESCRIPTION;
            lblHeight.Text = AppResource.LABELDESIGNER_LBL_HEIGHT;
            lblTop.Text = AppResource.LABELDESIGNER_LBL_TOPMARGIN;
            lblLeftMargin.Text = AppResource.LABELDESIGNER_LBL_LEFTMARGIN;
            lblCol.Text = AppResource.LABELDESIGNER_LBL_COLS;
            lblOrientation.Text = AppResource.LABELDESIGNER_LBL_ORIENTATION;
            chkPortrait.Text = AppResource.LABELDESIGNER_CHK_PORTRAIT;
            lblRow.Text = AppResource.LABELDESIGNER_LBL_ROWS;
            Gridlabel.Text = AppResource.LABELDESIGNER_LBL_GRIDSIZE;
            lblWidth.Text = AppResource.LABELDESIGNER_LBL_WIDTH;
            lblBottomMargin.Text = AppResource.LABELDESIGNER_LBL_BOTTOMMARGIN;
            lblRightMargin.Text = AppResource.LABELDESIGNER_LBL_RIGHTMARGIN;
            lblColMargin.Text = AppResource.LABELDESIGNER_LBL_COLMARGIN;
            optLandscape.Text = AppResource.LABELDESIGNER_CHK_LANDSCAPE;
            lblRowMargin.Text = AppResource.LABELDESIGNER_LBL_ROWMARGIN;
            lblUnit.Text = AppResource.LABELDESIGNER_LBL_UNIT;
            OptOldLabel.Text = AppResource.LABELDESIGNER_LBL_EXISTINGLABEL;
            lblCols.Text = AppResource.LABELDESIGNER_LBL_COLS;
            lblCMargin.Text = AppResource.LABELDESIGNER_LBL_COLMARGIN;
            lblRow1.Text = AppResource.LABELDESIGNER_LBL_ROWS;
            lblRMargin.Text = AppResource.LABELDESIGNER_LBL_ROWMARGIN;
            lblUnit1.Text = AppResource.LABELDESIGNER_LBL_UNIT;
        }

        /// <summary>
        /// Returns false and warns when the description is blank or only spaces. Otherwise it may
        /// raise the size values in place before returning true, so the caller builds the document
        /// from the adjusted editors.
        /// </summary>
        private bool ValidateData()
        {
            if (txtLableName.Text.ToString().Trim().Length == 0)
            {
                MessageBox.Show(AppResource.LABELDESIGNER_LBL_ENTERNAME, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Indices 3 to 5 are Pixal, Point and Twip, in the order Load adds them. In these
            // small units a width or height under 50 is raised to 50, so a width of 2 entered in
            // Point becomes 50. The editors themselves only enforce a minimum of 0.1.
            if (cmbUnit.SelectedIndex >= 3)
            {
                if (Convert.ToDouble(txtLabelWidth.Value) < 50)
                    txtLabelWidth.Value = 50;
                if (Convert.ToDouble(txtlLabelHeight.Value) < 50)
                    txtlLabelHeight.Value = 50;
            }
            return true;
        }


        /// <summary>
        /// Handles the two ribbon actions left visible by the constructor. CLOSE simply closes the
        /// form. SAVE1 branches on which radio option is checked.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "CLOSE":
                    this.Close();
                    return;

                // On the new-label path, nothing is built unless ValidateData passes. Once the
                // label is created and the designer is shown, this form closes.
                case "SAVE1":
                    if (optNew.Checked == true)
                    {
                        if (ValidateData())
                        {
                            CreateLabelManual2();
                            this.Close();
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // cmbLabel is read-only and is filled only by the file dialog handler, so a
                    // non-empty text means objdoc was loaded from that path.
                    if (cmbLabel.Text.Length == 0)
                    {
                        MessageBox.Show(AppResource.VAL_LABEL_FORMAT, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // A count of four parameters marks a file made by CreateLabelManual2. Other
                    // label files skip the write-back and go straight to the designer.
                    if (objdoc.Parameters.Count == 4)
                    {
                        PerpetuumSoft.Reporting.DOM.Page objpage = objdoc.Pages[0];
                        // The editors hold margins in the document's own unit. Each value is put
                        // in the Y of a vector, so ConvertUnits turns it into internal units for
                        // the script. Tag keeps the raw pair, such as "0.5~0.3", for the next
                        // load.
                        if (txtColMargin2.Enabled == true)
                        {
                            Vector colmargin = new Vector(0, Convert.ToDouble(txtColMargin2.Value)).ConvertUnits(objdoc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
                            String strColMargin = Convert.ToString(colmargin.Y);
                            Vector rowmargin = new Vector(0, Convert.ToDouble(txtlRowMargin2.Value)).ConvertUnits(objdoc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
                            String strRowMargin = Convert.ToString(rowmargin.Y);
                            objpage.Tag = txtColMargin2.Value.ToString() + "~" + txtlRowMargin2.Value.ToString();
                            objpage.ManualBuildScript = GetManualScript(strColMargin, strRowMargin);

                        }
                        // rowLength and rowLimit feed the build script's row-wrap and page-break
                        // checks.
                        if (txtCols2.Enabled == true)
                        {
                            objdoc.Parameters["rowLength"].DefaultValue = txtCols2.Value.ToString();
                            objdoc.Parameters["rowLimit"].DefaultValue = txtRows2.Value.ToString();
                        }
                        // The file is rewritten only when the load handler enabled one of the two
                        // editor pairs.
                        if (txtColMargin2.Enabled == true || txtCols2.Enabled == true)
                        {
                            XSerializationManager.Write(objdoc, cmbLabel.Text);
                        }
                        // The loaded document is released here, because the designer reopens the
                        // label from disk through ReportSlot.
                        objdoc = null;
                    }
                    // ReportSlot belongs to reportManager1, which carries the data sources set up
                    // in Load, so the designer is opened with NewDataset and StoreInfo available.
                    ReportSlot.FilePath = cmbLabel.Text;
                    MELDADEX.RV.frmDesigner designer = new MELDADEX.RV.frmDesigner();
                    designer.ShowDesignerFileReport(this.reportManager1, this.ReportSlot);
                    this.Close();
                    return;
            }
        }

        /// <summary>
        /// Order matters here. CreateReportTable opens cn and creates the table that the query
        /// below selects from, so it must run first.
        /// </summary>
        private void frmLabelDesigner_Load(object sender, EventArgs e)
        {
            CreateReportTable();
            cmbUnit.Items.Add("Inch");
            cmbUnit.Items.Add("Millimeter");
            cmbUnit.Items.Add("Centimeter");
            cmbUnit.Items.Add("Pixal");
            cmbUnit.Items.Add("Point");
            cmbUnit.Items.Add("Twip");
            // Centimeter is the default. The unit switches in CreateLabelManual and
            // CreateLabelManual2, and the check in ValidateData, all depend on the index order
            // used here.
            cmbUnit.SelectedIndex = 2;

            // Checking the existing-label option clears optNew, and optNew's handler then disables
            // the new-label group.
            OptOldLabel.Checked = true;

            // Joins the label table to item, alias, class, serial, department, category, supplier,
            // supplier-list and receipt tables. Each column gets a source prefix, such as Supplier
            // or ItemClass, so the designer sees distinct field names next to the item's own
            // columns.
            string qry = " select P.LotId ,P.LotNumber , P.ExpiryDate, @RRReplace as LotBarcodeData , ";
            qry += "IC.ID as ItemClassId, IC.Description as ItemClassDescription ,";
            qry += "IC.Dimensions as ItemClassDimensions ,  IC.Title1 as ItemClassTitle1,IC.Title2 as ItemClassTitle2,IC.Title3 as ItemClassTitle3,  ";
            qry += "IC.ClassType as ItemClassClassType ,IC.UseComponentPrice as ItemClassUseComponentPrice ,  ";
            qry += "IC.ItemLookupCode as ItemClassItemLookupCode ,  Icc.Detail1 as ItemClassComponentDetail1, Icc.Detail2 as ItemClassComponentDetail2, Icc.Detail3 as ItemClassComponentDetail3,  ";
            qry += "P.SerialId, S.SerialNumber,S.SerialNumber2 ,S.SerialNumber3 ,S.status as SerailNoStatus ,  ";
            qry += "S.TransactionEntryID as SerailNoTransactionEntryID ,  ";
            qry += "D.Id as DepartmentId, D.Name as DepartmentName,D.Code as DepartmentCode ,  ";
            qry += "C.Id as CategoryId, C.Name as CategoryName,C.Code as CategoryCode ,  ";
            qry += "Su.Id as SupplierId, Su.State as SupplierState ,Su.SupplierName ,  ";
            qry += "Su.ContactName as SupplierContactName ,Su.Address1 as SupplierAddress1 ,  ";
            qry += "Su.Address2 as SupplierAddress2 ,Su.City as  SupplierCity , Su.Zip as SupplierZip ,  ";
            qry += "Su.EmailAddress as SupplierEmailAddress ,Su.WebPageAddress as SupplierWebPageAddress ,  ";
            qry += "Su.Code as SupplierCode , Su.AccountNumber as  SupplierAccountNumber ,Su.TaxNumber as SupplierTaxNumber ,  ";
            qry += "Su.PhoneNumber as SupplierPhoneNumber ,Su.FaxNumber as SupplierFaxNumber ,Su.Notes as SupplierNotes ,   ";
            qry += "Su.Terms as SupplierTerms ,Su.CustomText1 as SupplierCustomText1 ,Su.CustomText2 as SupplierCustomText2 ,  ";
            qry += "Su.CustomText3 as SupplierCustomText3 ,Su.CustomText4 as SupplierCustomText4 ,Su.CustomText5 as SupplierCustomText5 ,  ";
            qry += "Su.CustomNumber1 as SupplierCustomNumber1 , Su.CustomNumber2 as SupplierCustomNumber2 , Su.CustomNumber3 as SupplierCustomNumber3 ,   ";
            qry += "Su.CustomNumber4 as SupplierCustomNumber4 ,  Su.CustomNumber5 as SupplierCustomNumber5 ,  Su.CustomDate1 as SupplierCustomDate1 ,";
            qry += "Su.CustomDate2 as SupplierCustomDate2 ,Su.CustomDate3 as SupplierCustomDate3 ,  Su.CustomDate4 as SupplierCustomDate4 ,";
            qry += "Su.CustomDate5 as SupplierCustomDate5 , P.SerailInfo  ,";
            qry += "SuLi.ReorderNumber as SupplierItemReorderNumber ,SuLi.MinimumOrder as  SupplierItemMinimumOrder  ,SuLi.MasterPackQuantity as  SupplierItemMasterPackQuantity   ,";
            qry += "PRe.SupplierDelDate as POPSupplierDelDate , PRe.SupplierDelNo as POPSupplierDelNo ,";
            qry += "RA.aliasid as Itemaliasid , RA.alias as Itemalias   ,";
            qry += "I.* ";
            qry += " from  #POPLabel P  inner join Item I on I.id=P.ItemId  left JOIN pop_RRAlias RA on I.id=RA.ItemId";
            qry += "  left join ItemClassComponent Icc on Icc.Id = P.ItemclassId  left join ItemClass Ic on Ic.Id = Icc.ItemClassID  left join Serial S on S.id=P.SerialId";
            qry += "  left join Department D on D.Id=I.DepartmentId  left join Category C on C.Id=I.Categoryid  left join Supplier Su on Su.Id=I.SupplierId";
            qry += "  left join SupplierList  SuLi on SuLi.SupplierId =I.SupplierId  and I.id =SuLi.ItemId";
            qry += "  left join Pod_receipt PRe  on Pre.Id=@RECEIPTID  ";

            // The placeholders are filled in as plain text. The table name is mapped by
            // ReplaceTableName, the barcode column becomes an empty string, and the receipt join
            // matches id 0. Because the table was just created with no rows, the result carries
            // the columns but no rows.
            qry = ReplaceTableName(qry);
            qry = qry.Replace("@RRReplace", "''");
            qry = qry.Replace("@RECEIPTID", "0");

            // The build script from GetManualScript reads this source under the name
            // NewDataset.Table.
            objDs = SqlHelper.ExecuteDataset(cn, CommandType.Text, qry);

            reportManager1.DataSources = new ObjectPointerCollection(new string[] { "NewDataset" }, new object[] { objDs });

            // StoreInfo exposes the configuration table. CreateLabelManual binds its data band to
            // this source.
            DataSet dsStore = SqlHelper.ExecuteDataset(cn, CommandType.Text, "select * from configuration");
            reportManager1.DataSources.Add("StoreInfo", dsStore);

        }
        /// <summary>
        /// Drops the label table and always closes cn in the finally block. Any error from the drop
        /// is swallowed so that closing the form goes on. It is called from FormClosing.
        /// </summary>
        private void DropTemp()
        {
            try
            {
                string qry = "drop table " + this.strTempTableName;
                qry = ReplaceTableName(qry);
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, qry);
            }
            catch
            {
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Builds a column-flow label document instead of a script-placed one. A data band bound to
        /// StoreInfo is split into txtCols columns, and the detail's script starts a new column
        /// every txtRows records. Naming, saving and opening follow the same steps as
        /// CreateLabelManual2.
        /// </summary>
        private void CreateLabelManual()
        {
            PerpetuumSoft.Reporting.DOM.Document doc = new PerpetuumSoft.Reporting.DOM.Document();
            doc.Name = "doc1";
            doc.IsTemplate = true;
            doc.ScriptLanguage = PerpetuumSoft.Reporting.DOM.ScriptLanguage.CSharp;
            doc.GridStep = Convert.ToDouble(txtGridSize.Value);
            doc.Title = txtLableName.Text;
            switch (cmbUnit.SelectedIndex)
            {
                case 0:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Inch;
                    break;
                case 1:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Millimeter;
                    break;
                case 2:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Centimeter;
                    break;
                case 3:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Pixel;
                    break;
                case 4:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Point;
                    break;
                case 5:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Twip;
                    break;
            }

            PerpetuumSoft.Reporting.DOM.Page page1 = new PerpetuumSoft.Reporting.DOM.Page();
            page1.Name = "page1";

            if (this.chkPortrait.Checked == true)
            {
                page1.Orientation = PageOrientation.Portrait;
            }
            else
            {
                page1.Orientation = PageOrientation.Landscape;
            }
            page1.PaperKind = PaperKind.Custom;
            // Page width is label width times columns, with no column margin added. Page height is
            // label height plus row margin, times rows. For example, width 4, 3 columns, height 2,
            // row margin 0.5 and 4 rows give 12 by 10 in the chosen unit.
            page1.CustomSize = new Vector(Convert.ToDouble(txtLabelWidth.Value) * Convert.ToDouble(txtCols.Value), (Convert.ToDouble(txtlLabelHeight.Value) + Convert.ToDouble(txtlRowMargin.Value)) * Convert.ToInt32(txtRows.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            page1.Margins = new Margins(Convert.ToDouble(txtTopMargin.Value), Convert.ToDouble(txtBottomMargin.Value), Convert.ToDouble(txtLeftMargin.Value), Convert.ToDouble(txtRightMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            doc.Pages.Add(page1);

            PerpetuumSoft.Reporting.DOM.DataBand dataBand1 = new PerpetuumSoft.Reporting.DOM.DataBand();
            dataBand1.Name = "dataBand1";
            dataBand1.Location = new Vector(0, 0).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            // The band height adds a fixed 200 document units to the top margin, label height and
            // row margin.
            dataBand1.Size = new Vector(Convert.ToDouble(txtLabelWidth.Value), 200 + Convert.ToDouble(txtTopMargin.Value) + Convert.ToDouble(txtlLabelHeight.Value) + Convert.ToDouble(txtlRowMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            dataBand1.DataSource = "StoreInfo";
            dataBand1.ColumnsCount = Convert.ToInt32(txtCols.Value);
            // The column gap is a fixed 180 document units, converted through the Y of a vector.
            // It is not taken from txtColMargin.
            Vector colgap = new Vector(0, 180).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            dataBand1.ColumnsGap = colgap.Y;

            page1.Controls.Add(dataBand1);
            string qry = "";

            PerpetuumSoft.Reporting.DOM.Detail detail1 = new PerpetuumSoft.Reporting.DOM.Detail();
            detail1.Name = "detail1";
            detail1.Location = new Vector(0, Convert.ToDouble(txtTopMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            detail1.Size = new Vector(Convert.ToDouble(txtLabelWidth.Value), Convert.ToDouble(txtlLabelHeight.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            detail1.CanGrow = detail1.CanShrink = true;

            // With 4 rows, LineNumber 1, 5 and 9 satisfy (n-1) % 4 == 0, so the 5th and 9th
            // records each open a new column.
            qry = "if((dataBand1.LineNumber-1) % @RowCnt == 0)   Engine.NewColumn();";
            qry = qry.Replace("@RowCnt", Convert.ToString(txtRows.Value));
            detail1.GenerateScript = qry;
            dataBand1.Controls.Add(detail1);

            // A hidden shape sized to one label, offset by the left margin, is placed inside the
            // detail.
            PerpetuumSoft.Reporting.DOM.Shape shape1 = new PerpetuumSoft.Reporting.DOM.Shape();
            shape1.Location = new Vector(Convert.ToDouble(txtLeftMargin.Value), 0).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            shape1.Size = new Vector(Convert.ToDouble(txtLabelWidth.Value), Convert.ToDouble(txtlLabelHeight.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            shape1.Visible = false;

            detail1.Controls.Add(shape1);

            string strLabelName = txtLableName.Text;
            // The Labels folder under the application path is created on first use.
            if (!Directory.Exists(ConfigFile.AppPath + @"\Labels"))
            {
                Directory.CreateDirectory(ConfigFile.AppPath + @"\Labels");
            }
            if (strLabelName.Length == 0)
            {
                strLabelName = "RRLabel" + System.DateTime.Now.ToString("ddMMyyHHmmss");
            }
            // A name already used in Labels gets a ddMMyyHHmmss timestamp appended, so an existing
            // file is not overwritten.
            if (File.Exists(Path.Combine(ConfigFile.AppPath + @"\Labels", strLabelName + ".rst")))
            {
                strLabelName = strLabelName + System.DateTime.Now.ToString("ddMMyyHHmmss");
            }
            strLabelName = Path.Combine(ConfigFile.AppPath + @"\Labels", strLabelName + ".rst");
            ReportSlot.FilePath = strLabelName;
            ReportSlot.SaveReport((PerpetuumSoft.Reporting.DOM.Document)doc);
            MELDADEX.RV.frmDesigner designer = new MELDADEX.RV.frmDesigner();
            designer.ShowDesignerFileReport(this.reportManager1, this.ReportSlot);
        }

        /// <summary>
        /// Returns the C# text of the page's manual build script. The two arguments are the column
        /// and row margins, already in internal units, and they are pasted in as literals.
        /// startRow, startColumn and rowLength come from fields that the document's GenerateScript
        /// fills, while rowLimit is read from its parameter. The loop walks NewDataset.Table, sets
        /// the engine offsets for each position, and renders detail1, so the document must contain
        /// a detail with exactly that name.
        /// </summary>
        private string GetManualScript(string strColGap, string strRowGap)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DataNavigator nav = Engine.DataNavigationManager.StartNavigator(\"NewDataset.Table\");");
            sb.AppendLine(" int labelInRow = startColumn; ");
            sb.AppendLine(" int rowNumber = startRow; ");
            sb.AppendLine(" int columnNumber = startColumn; ");
            sb.AppendLine(" int curPageNumber = Engine.PageNumber; ");
            sb.AppendLine(" int rowLimit = (int)GetParameter(\"rowLimit\"); ");
            sb.AppendLine("  ");
            sb.AppendLine(" while (nav.HasMoreItems) ");
            sb.AppendLine(" { ");
            // When rowNumber reaches rowLimit a new page starts. The page number then differs, so
            // the else branch below records the new page and zeroes rowNumber without moving the
            // navigator. The pending record is placed at the top of the new page on the next pass.
            sb.AppendLine("   if (rowNumber >= rowLimit) ");
            sb.AppendLine("   { ");
            sb.AppendLine("     Engine.NewPage(); ");
            sb.AppendLine("   } ");
            sb.AppendLine("   if (curPageNumber == Engine.PageNumber) ");
            sb.AppendLine("   { ");
            sb.AppendLine("     nav.MoveNext(); ");
            sb.AppendLine("        ");
            // Each gap is the margin between labels, multiplied by the row or column index; the
            // engine steps each label by its own size besides. For example, a row margin of 3
            // with rowNumber 2 gives a UsedHeight of 6.
            sb.AppendLine("     Engine.UsedHeight = rowNumber  * " + strRowGap + "; ");
            sb.AppendLine("     Engine.ColumnDX = columnNumber * " + strColGap + "; ");
            sb.AppendLine("      ");
            // Wrap example: with rowLength 3, once labelInRow passes 3 both counters return to 0
            // and rowNumber grows by one. The next label then gets ColumnDX 0 and a UsedHeight one
            // row margin larger.
            sb.AppendLine("     columnNumber ++;   ");
            sb.AppendLine("     labelInRow ++; ");
            sb.AppendLine("       if(labelInRow > rowLength ) ");
            sb.AppendLine("       { ");
            sb.AppendLine("         labelInRow = 0; ");
            sb.AppendLine("         columnNumber = 0; ");
            sb.AppendLine("       rowNumber ++; ");
            sb.AppendLine("    }  ");
            sb.AppendLine("    ");
            sb.AppendLine("     detail1.Render(); ");
            sb.AppendLine("  }");
            sb.AppendLine("   else ");
            sb.AppendLine("   { ");
            sb.AppendLine("    curPageNumber = Engine.PageNumber;");
            sb.AppendLine("     rowNumber = 0; ");
            sb.AppendLine("   } ");
            sb.AppendLine("}");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the label document that the existing-label path can later edit. It has four
        /// parameters, a page whose Tag holds the margin pair, and a manual build script; the
        /// method then saves it and opens the designer. ToolbarClicked and
        /// cmbLabel_EditorButtonClick check for exactly these four parameters and this Tag format
        /// when a file is reopened.
        /// </summary>
        private void CreateLabelManual2()
        {
            PerpetuumSoft.Reporting.DOM.Document doc = new PerpetuumSoft.Reporting.DOM.Document();
            doc.Name = "doc1";
            doc.IsTemplate = true;
            doc.ScriptLanguage = PerpetuumSoft.Reporting.DOM.ScriptLanguage.CSharp;
            doc.GridStep = Convert.ToDouble(txtGridSize.Value);
            doc.Title = txtLableName.Text;
            // Indices follow Load's item order. All measurements below are entered in this unit
            // and converted to internal units.
            switch (cmbUnit.SelectedIndex)
            {
                case 0:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Inch;
                    break;
                case 1:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Millimeter;
                    break;
                case 2:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Centimeter;
                    break;
                case 3:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Pixel;
                    break;
                case 4:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Point;
                    break;
                case 5:
                    doc.MetricUnit = PerpetuumSoft.Framework.Drawing.Unit.Twip;
                    break;
            }
            //Parameters
            int intUserVal = 1;

            // startRow and startColumn both default to 1. GenerateScript reads them into the
            // fields the build script starts its counters from.
            PerpetuumSoft.Reporting.DOM.Parameter parStart = new PerpetuumSoft.Reporting.DOM.Parameter();
            parStart.Name = "startRow";
            parStart.ParameterType = "System.String";
            parStart.DefaultValue = Convert.ToString(intUserVal);
            doc.Parameters.Add(parStart);


            PerpetuumSoft.Reporting.DOM.Parameter parStartColumn = new PerpetuumSoft.Reporting.DOM.Parameter();
            parStartColumn.Name = "startColumn";
            parStartColumn.ParameterType = "System.String";
            parStartColumn.DefaultValue = Convert.ToString(intUserVal);
            doc.Parameters.Add(parStartColumn);

            // rowLength holds the column count as a string, while rowLimit holds the row count as
            // an Int32. The build script casts rowLimit to int directly but converts the other
            // three with Convert.ToInt32.
            PerpetuumSoft.Reporting.DOM.Parameter parrowLength = new PerpetuumSoft.Reporting.DOM.Parameter();
            parrowLength.Name = "rowLength";
            parrowLength.ParameterType = "System.String";
            parrowLength.DefaultValue = txtCols.Value.ToString();

            doc.Parameters.Add(parrowLength);

            PerpetuumSoft.Reporting.DOM.Parameter parrowLimit = new PerpetuumSoft.Reporting.DOM.Parameter();
            parrowLimit.Name = "rowLimit";
            parrowLimit.ParameterType = "System.Int32";
            parrowLimit.DefaultValue = txtRows.Value.ToString();
            doc.Parameters.Add(parrowLimit);


            // CommonScript declares fields shared by the document's scripts. GenerateScript fills
            // them from the parameters, and the page's manual script then reads them.
            doc.CommonScript = "private int startColumn; private int startRow; private int rowLength;";
            doc.GenerateScript = " startColumn = Convert.ToInt32(GetParameter(\"startColumn\"));  startRow = Convert.ToInt32(GetParameter(\"startRow\"));  rowLength = Convert.ToInt32(GetParameter(\"rowLength\")); ";
            doc.Imports = "PerpetuumSoft.Reporting.Data";
            doc.ScriptLanguage = PerpetuumSoft.Reporting.DOM.ScriptLanguage.CSharp;

            PerpetuumSoft.Reporting.DOM.Page page1 = new PerpetuumSoft.Reporting.DOM.Page();
            page1.Name = "page1";

            if (this.chkPortrait.Checked == true)
            {
                page1.Orientation = PageOrientation.Portrait;
            }
            else
            {
                page1.Orientation = PageOrientation.Landscape;
            }
            page1.PaperKind = PaperKind.Custom;
            // Here the column margin is part of the page width. For example, width 5 plus margin
            // 0.5 over 3 columns gives 16.5; height 2.5 plus margin 0.5 over 4 rows gives 12.
            page1.CustomSize = new Vector((Convert.ToDouble(txtLabelWidth.Value) + Convert.ToDouble(txtColMargin.Value)) * Convert.ToDouble(txtCols.Value), (Convert.ToDouble(txtlLabelHeight.Value) + Convert.ToDouble(txtlRowMargin.Value)) * Convert.ToInt32(txtRows.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit); page1.Margins = new Margins(Convert.ToDouble(txtTopMargin.Value), Convert.ToDouble(txtBottomMargin.Value), Convert.ToDouble(txtLeftMargin.Value), Convert.ToDouble(txtRightMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            // Margins are passed through the Y of a vector to reach internal units, and then
            // turned into text for GetManualScript.
            Vector colmargin = new Vector(0, Convert.ToDouble(txtColMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            String strColMargin = Convert.ToString(colmargin.Y);
            Vector rowmargin = new Vector(0, Convert.ToDouble(txtlRowMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            String strRowMargin = Convert.ToString(rowmargin.Y);
            // Stores the unconverted column and row margins joined by a tilde. The load handler
            // splits them back apart on that tilde.
            page1.Tag = txtColMargin.Value.ToString() + "~" + txtlRowMargin.Value.ToString();
            page1.ManualBuildScript = GetManualScript(strColMargin, strRowMargin);
            doc.Pages.Add(page1);

            // The build script renders this one detail for each record. Its top is offset by the
            // top margin.
            PerpetuumSoft.Reporting.DOM.Detail detail1 = new PerpetuumSoft.Reporting.DOM.Detail();
            detail1.Name = "detail1";
            detail1.Location = new Vector(0, Convert.ToDouble(txtTopMargin.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            detail1.Size = new Vector(Convert.ToDouble(txtLabelWidth.Value), Convert.ToDouble(txtlLabelHeight.Value)).ConvertUnits(doc.MetricUnit, PerpetuumSoft.Framework.Drawing.Unit.InternalUnit);
            detail1.CanGrow = detail1.CanShrink = true;

            page1.Controls.Add(detail1);

            // The name comes from txtLableName, whose KeyPress handler admits only letters, digits
            // and control keys. An empty name becomes RRLabel followed by a timestamp.
            string strLabelName = txtLableName.Text;
            if (!Directory.Exists(ConfigFile.AppPath + @"\Labels"))
            {
                Directory.CreateDirectory(ConfigFile.AppPath + @"\Labels");
            }
            if (strLabelName.Length == 0)
            {
                strLabelName = "RRLabel" + System.DateTime.Now.ToString("ddMMyyHHmmss");
            }
            if (File.Exists(Path.Combine(ConfigFile.AppPath + @"\Labels", strLabelName + ".rst")))
            {
                strLabelName = strLabelName + System.DateTime.Now.ToString("ddMMyyHHmmss");
            }
            strLabelName = Path.Combine(ConfigFile.AppPath + @"\Labels", strLabelName + ".rst");
            // Setting FilePath before SaveReport writes the document to that file. The designer is
            // then opened on the same slot.
            ReportSlot.FilePath = strLabelName;
            ReportSlot.SaveReport((PerpetuumSoft.Reporting.DOM.Document)doc);
            MELDADEX.RV.frmDesigner designer = new MELDADEX.RV.frmDesigner();
            designer.ShowDesignerFileReport(this.reportManager1, this.ReportSlot);
        }

        /// <summary>
        /// When the editor rejects a value outside its 1 to 99999999 range, the beep is suppressed,
        /// focus is allowed to leave, and the value resets to 1.
        /// </summary>
        private void txtGridSize_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 1;
        }

        /// <summary>
        /// Dropping the label table here also closes the connection opened during Load.
        /// </summary>
        private void frmLabelDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            DropTemp();
        }

        /// <summary>
        /// Lets the user pick an .rst label file, loads it, and enables editing of the columns,
        /// rows and margins only when the file has the layout written by CreateLabelManual2.
        /// </summary>
        private void cmbLabel_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = "Select Label Format";
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            string sDocumentPhysicalPath = string.Empty;
            // The dialog starts in the configured labels path, or in a Labels folder under the
            // application base directory when no path is configured.
            rrappConfiguration rrsConfig = ConfigurationManagement.Read(string.Empty, rrappConfigurationType.DocumentPath);
            if (!string.IsNullOrEmpty(rrsConfig.Path.Labels))
                sDocumentPhysicalPath = rrsConfig.Path.Labels;
            else
                sDocumentPhysicalPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Labels");
            dlgFileName.InitialDirectory = sDocumentPhysicalPath;
            dlgFileName.FileName = "";
            // Cancelling clears the path, so Save then warns that no label is chosen.
            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                this.cmbLabel.Text = dlgFileName.FileName;

            }
            else
            {
                this.cmbLabel.Text = "";
                return;
            }
            FileReportSlot objslot = new FileReportSlot();
            objslot.FilePath = cmbLabel.Text;
            // objdoc is kept for ToolbarClicked. The unit name is shown read-only because the
            // margin values in this group are in that unit.
            objdoc = objslot.LoadReport();
            txtUnit.Value = objdoc.MetricUnit.Name;
            // The four editors are cleared and disabled first, so a file without the four
            // parameters leaves nothing editable.
            this.txtColMargin2.Value = "";
            this.txtlRowMargin2.Value = "";
            this.txtCols2.Value = "";
            this.txtRows2.Value = "";
            this.txtColMargin2.Enabled = false;
            this.txtlRowMargin2.Enabled = false;
            this.txtCols2.Enabled = false;
            this.txtRows2.Enabled = false;


            // A Tag of "0.5~0.3" fills the column margin with 0.5 and the row margin with 0.3. If
            // the Tag does not split into exactly two parts, only columns and rows become
            // editable.
            if (objdoc.Parameters.Count == 4)
            {
                PerpetuumSoft.Reporting.DOM.Page objpage = objdoc.Pages[0];
                string[] tagvalue = objpage.Tag.Split('~');
                if (tagvalue.Length == 2)
                {
                    this.txtColMargin2.Value = tagvalue[0].ToString();
                    this.txtlRowMargin2.Value = tagvalue[1].ToString();
                    this.txtColMargin2.Enabled = true;
                    this.txtlRowMargin2.Enabled = true;
                }
                this.txtCols2.Value = objdoc.Parameters["rowLength"].DefaultValue;
                this.txtRows2.Value = objdoc.Parameters["rowLimit"].DefaultValue;
                this.txtCols2.Enabled = true;
                this.txtRows2.Enabled = true;


            }


        }
        /// <summary>
        /// optNew and OptOldLabel sit in the same container, so checking one clears the other and
        /// both handlers run. Each handler enables only its own group.
        /// </summary>
        private void optNew_CheckedChanged(object sender, EventArgs e)
        {

            if (optNew.Checked)
            {
                frmLabelProperties.Enabled = true;
                txtLableName.Focus();
            }
            else
            {
                frmLabelProperties.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the existing-label group and moves focus to the file picker. The group is
        /// disabled again when the other option is chosen.
        /// </summary>
        private void OptOldLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (OptOldLabel.Checked)
            {
                frmOLdLabelProperties.Enabled = true;
                cmbLabel.Focus();
            }
            else
            {
                frmOLdLabelProperties.Enabled = false;
            }
        }
        /// <summary>
        /// Opens the form's shared connection and creates the table used by Load's query. The # in
        /// the name is replaced with strTempTableName, so the table is called POPLabel.
        /// </summary>
        public void CreateReportTable()
        {
            cn = new SqlConnection(((SessionRMS)Global.Session).ConnectionString);
            cn.Open();
            string qry = "CREATE TABLE #POPLabel ([ItemId][int], [LotId][int], [LotNumber][nvarchar](200), [Quantity][float], [ExpiryDate][DateTime], [ItemClassId][int], [serialId][int], [SerailInfo][nvarchar](800)DEFAULT(''))";
            strTempTableName = "POPLabel";
            qry = qry.Replace("#POPLabel", strTempTableName);
            // The conditional drop runs first so that the create succeeds even when a table of
            // this name is left over.
            string qry1 = " if exists (select * from dbo.sysobjects where id = object_id(N'[#POPLabel]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) drop table [#POPLabel]";
            qry1 = qry1.Replace("#POPLabel", strTempTableName);
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, qry1);
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, qry);

        }
        /// <summary>
        /// Returns true if selecting from the named table succeeds, and false on any exception. The
        /// rows fetched are cleared straight away.
        /// </summary>
        public bool CheckTable(string TableName)
        {
            try
            {
                string qry = "select *  from " + TableName;
                DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, qry);
                ds.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Maps the placeholder to the current table name. For example, "from #POPLabel P" becomes
        /// "from POPLabel P".
        /// </summary>
        public string ReplaceTableName(string Qry)
        {
            return Qry.Replace("#POPLabel", strTempTableName);
        }

        /// <summary>
        /// This handler and those below it share one pattern: when a value falls outside the
        /// editor's range, the beep is suppressed and focus is allowed to leave the field.
        /// </summary>
        private void txtlLabelHeight_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 1;
        }

        private void txtLabelWidth_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 1;
        }

        private void txtTopMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        private void txtBottomMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        private void txtLeftMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        private void txtRightMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        private void txtCols_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 1;
        }

        private void txtColMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        private void txtRows_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 1;
        }

        private void txtlRowMargin_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
            txtGridSize.Value = 0;
        }

        /// <summary>
        /// Rejects any key that is not a letter, digit or control key such as Backspace, so spaces
        /// and punctuation never reach the label name.
        /// </summary>
        private void txtLableName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsLetter(e.KeyChar) || Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
                e.Handled = true;

        }
    }
}
