/*
 * Lets the user either start a new price-checker image format or pick an existing .rst file, and
 * in both cases opens the report designer on it. On load, the Item table is read into a DataSet
 * and registered with reportManager1 under the name "NewDataset". The OK button branches on which
 * radio button is checked. The new path builds and saves a one-page template; the existing path
 * points fileReportSlot1 at the chosen file. Both paths then open the designer through the same
 * slot and manager. The two CheckedChanged handlers keep exactly one input group enabled at a
 * time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MELDADEX.RMSPOP.DB;
using Common = MELDADEX.RMSPOP.Common;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using R = MELDADEX.APP.Resources;

using PerpetuumSoft;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PCDOM = PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Chart.DOM;
using PerpetuumSoft.Reporting.Export.Csv;
using PerpetuumSoft.Reporting.View;
using MELDADEX.RV;

using ToolBar = Infragistics.Win.UltraWinToolbars;
using System.IO;
using PFD=PerpetuumSoft.Framework.Drawing;



namespace MELDADEX.POP
{
    public partial class frmPriceCheckerLabelDesigner : Form
    {
        /// <summary>
        /// Holds the Item rows read on load, handed to the report manager so that designed formats
        /// can bind to them.
        /// </summary>
        private System.Data.DataSet objDs;
        private System.Data.SqlClient.SqlConnection cn;
        /// <summary>
        /// Receives the document loaded from the file picked with the browse button of
        /// cmbExistingLabel.
        /// </summary>
        PerpetuumSoft.Reporting.DOM.Document objdoc;
        public frmPriceCheckerLabelDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used only on the new-format path: a blank or whitespace-only description shows a warning
        /// and returns false.
        /// </summary>
        bool ValidateData()
        {            
            bool ret = true;

            if (this.txtLableNamePC.Text.ToString().Trim().Length == 0)
            {
                MessageBox.Show(R.AppResource.MSG_SELECT_NAME, R.AppResource.STORE_OPR_MANAGER,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Dispatches on the tool key. On "OK", a failed check breaks before Close, so the form
        /// stays open for correction; otherwise the form closes after the designer call returns.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch(e.Tool.Key)
            {
                case "Close":
                    this.Close(); 
                 break;
                case "OK":

                    if (this.optNewPC.Checked == true)
                    {
                        if (ValidateData() == false)
                            break;
                        CreateLabelManual2(); 
                      
                   }
                    else
                    {
                        // cmbExistingLabel is read-only, so its text is non-empty only after a
                        // file was picked in the browse dialog.
                        if (this.cmbExistingLabel.Text.Length == 0)
                        {
                            MessageBox.Show(R.AppResource.VAL_SELECT_LABEL_FORMAT, R.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            break;
                        }

                        // fileReportSlot1 is in reportManager1.Reports, so the designer opens the
                        // file through the manager that carries the "NewDataset" source.
                        fileReportSlot1.FilePath = this.cmbExistingLabel.Text;
                        MELDADEX.RV.frmDesigner objDesigner = new frmDesigner();
                        objDesigner.ShowDesignerFileReport(reportManager1, fileReportSlot1);
                        
                      
                    }
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Builds a template document with one page and one picture, saves it as an .rst file, then
        /// opens it in the designer.
        /// </summary>
        private void CreateLabelManual2()
        {
            PerpetuumSoft.Reporting.DOM.Document doc1 = new PerpetuumSoft.Reporting.DOM.Document();
            doc1.Name = "doc1";
            doc1.IsTemplate = true;
            doc1.ScriptLanguage = PerpetuumSoft.Reporting.DOM.ScriptLanguage.CSharp;

            doc1.Title = txtLableNamePC.Text;
            doc1.ScriptLanguage = PerpetuumSoft.Reporting.DOM.ScriptLanguage.CSharp;

            PerpetuumSoft.Reporting.DOM.Page objpage1 = new PerpetuumSoft.Reporting.DOM.Page();
            objpage1.Name = "page1";
            objpage1.PaperKind = PerpetuumSoft.Reporting.DOM.PaperKind.A4;
            // Width and height come from the hidden text boxes (defaults 8.47 and 6.35), parsed
            // with the invariant culture so "." is always the decimal point, read as centimetres
            // and converted to internal units. A non-numeric value throws here.
            objpage1.CustomSize = new PFD.Vector(Convert.ToDouble(this.txtWidth.Text, System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(this.txtHeight.Text, System.Globalization.CultureInfo.InvariantCulture)).ConvertUnits(PFD.Unit.Centimeter, PFD.Unit.InternalUnit);
            // Zero margins combined with the equal picture size below make the picture cover the
            // page.
            objpage1.Margins = new PFD.Margins(0, 0, 0, 0);
            doc1.Pages.Add(objpage1);

            PerpetuumSoft.Reporting.DOM.Picture objPic1 = new PerpetuumSoft.Reporting.DOM.Picture();
            objPic1.Size = new PFD.Vector(Convert.ToDouble(this.txtWidth.Text, System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(this.txtHeight.Text, System.Globalization.CultureInfo.InvariantCulture)).ConvertUnits(PFD.Unit.Centimeter, PFD.Unit.InternalUnit);
            objPic1.Name = "picture1";
            objpage1.Controls.Add(objPic1);
            String strReportName = this.txtLableNamePC.Text;

            // Formats live in a PriceChkImageFormats folder under the configured application path,
            // created on first use.
            if (!Directory.Exists(MELDADEX.APP.Common.ConfigFile.AppPath + "\\PriceChkImageFormats"))
            {
                Directory.CreateDirectory(MELDADEX.APP.Common.ConfigFile.AppPath + "\\PriceChkImageFormats");                
            }

            // On a name clash, a 12-digit day-month-year-hour-minute-second stamp is appended to
            // the description, so an existing file is not overwritten.
            if (File.Exists(Path.Combine(MELDADEX.APP.Common.ConfigFile.AppPath, Path.Combine("PriceChkImageFormats", strReportName + ".rst"))))
            {
                strReportName = strReportName + DateTime.Now.ToString("ddMMyyHHmmss");
            }
            strReportName = Path.Combine(MELDADEX.APP.Common.ConfigFile.AppPath, Path.Combine("PriceChkImageFormats", strReportName + ".rst"));
            

            // The file must be saved before the designer opens it, because the designer loads the
            // report from the slot's file path.
            fileReportSlot1.FilePath = strReportName;
            fileReportSlot1.SaveReport(doc1);
            MELDADEX.RV.frmDesigner objDesigner = new frmDesigner();
            objDesigner.ShowDesignerFileReport(reportManager1, fileReportSlot1);

        }
        /// <summary>
        /// The connection lives only for the load; the DataSets stay usable after Close because
        /// they hold their rows disconnected.
        /// </summary>
        private void frmPriceCheckerLabelDesigner_Load(object sender, EventArgs e)
        {
            cn = new System.Data.SqlClient.SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).ConnectionString);
            cn.Open();
            // Setting this radio button clears optNewPC in the same panel, and both CheckedChanged
            // handlers run, so the form starts with the existing-format group enabled and the
            // new-properties group disabled.
            this.OptOldLabelPC.Checked = true;
            string sqlstr = "Select * from Item";
            objDs = (System.Data.DataSet)SqlHelper.ExecuteDataset(cn, CommandType.Text, sqlstr);
            this.reportManager1.DataSources = new ObjectPointerCollection(new string[] { "NewDataset" }, new object[] { objDs });

           System.Data.DataSet objDsConfig = (System.Data.DataSet)SqlHelper.ExecuteDataset(cn, CommandType.Text,
                  "select * from configuration");
            ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
            cn.Close();   
            

        }

        /// <summary>
        /// Opens a file dialog filtered to .rst files and copies the chosen path into the read-only
        /// text box.
        /// </summary>
        private void cmbExistingLabel_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            dlgFileName.Title = R.AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "PriceChkImageFormats\\";
            dlgFileName.FileName = "";
            if (dlgFileName.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {                
                this.cmbExistingLabel.Text = dlgFileName.FileName;
            }
            else
            {
                // On cancel the text is cleared, so a later OK reports that no format is selected
                // instead of using a stale path.
                this.cmbExistingLabel.Text = "";
                return;
            }

            
            PerpetuumSoft.Reporting.Components.FileReportSlot objSlot = new FileReportSlot();
            objSlot.FilePath = this.cmbExistingLabel.Text;
            // Loads the picked file immediately, so an unreadable file fails here rather than at
            // OK.
            objdoc = objSlot.LoadReport();
        }

        /// <summary>
        /// Paired with OptOldLabelPC_CheckedChanged: each enables its own group when checked and
        /// disables it when cleared.
        /// </summary>
        private void optNewPC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optNewPC.Checked == true)
            {
                this.frmLabelProp.Enabled = true;               
                this.txtLableNamePC.Focus();                 
            }
            else
            {
                this.frmLabelProp.Enabled = false;
            }
        }

        private void OptOldLabelPC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OptOldLabelPC.Checked == true)
            {               
                frmOLdLabelProp.Enabled = true;
                cmbExistingLabel.Focus();                
            }
            else
            {
                frmOLdLabelProp.Enabled = false;
            }
        }

        private void frmPriceCheckerLabelDesigner_Fill_Panel_1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmbExistingLabel_ValueChanged(object sender, EventArgs e)
        {

        }

        
    }
}
