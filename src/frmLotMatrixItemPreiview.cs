/*
 * Shows a read-only preview of a lot matrix or assembly object handed in by the caller, using its
 * values as they are in memory. The constructor keeps the object, InitForm always opens the card
 * read-only, and InitRecord writes the lookup code and description into the heading label and
 * binds the component grid to the object's Items. Binding raises the grid's layout handler, which
 * captions four columns, hides all others and blocks editing in every cell.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// Preview of a lot matrix or assembly with its components as they stand on the card
    /// (unsaved edits included): the lookup code and description, and one row a component.
    /// </summary>
    public class frmLotMatrixItemPreiview : frmBaseCard
    {
        private readonly borLotMatrixNAssembly _lotItem;
        private Label lblItem;
        private UltraGrid grdComponents;
        private System.ComponentModel.IContainer components = null;

        public frmLotMatrixItemPreiview(borLotMatrixNAssembly lotItem)
        {
            _lotItem = lotItem;
            InitializeComponent();
        }

        public override int RecordID
        {
            // With no item the ID reads as 0.
            get { return _lotItem == null ? 0 : _lotItem.ID; }
        }

        protected override bool InitForm(bool readOnly)
        {
            // A preview: nothing is saved from here.
            return base.InitForm(true);
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // With no item nothing is filled and the card reports that the record did not open.
            if (_lotItem == null)
                return false;
            lblItem.Text = _lotItem.ItemLookupCode + "  " + _lotItem.Description;
            // Setting the data source raises InitializeLayout, where the columns below get their
            // captions.
            grdComponents.DataSource = _lotItem.Items;
            return base.InitRecord(action, ID);
        }

        private void grdComponents_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "ItemLookupCode": c.Header.Caption = AppResource.LBL_CODE; break;
                    case "Description": c.Header.Caption = AppResource.LBL_DESCRIPTION; break;
                    case "Price": c.Header.Caption = "Price"; break;
                    case "Quantity": c.Header.Caption = "Quantity"; break;
                    // Every column of the Items other than these four is hidden.
                    default: c.Hidden = true; break;
                }
                // Set on every column, hidden ones included, so no cell of the grid can be edited.
                c.CellActivation = Activation.NoEdit;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblItem = new Label();
            this.grdComponents = new UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdComponents)).BeginInit();
            this.SuspendLayout();
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 150);
            this.lblItem.Name = "lblItem";
            this.grdComponents.Location = new System.Drawing.Point(12, 175);
            this.grdComponents.Size = new System.Drawing.Size(560, 260);
            this.grdComponents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdComponents.Name = "grdComponents";
            this.grdComponents.InitializeLayout += new InitializeLayoutEventHandler(this.grdComponents_InitializeLayout);
            this.ClientSize = new System.Drawing.Size(584, 450);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.grdComponents);
            this.Name = "frmLotMatrixItemPreiview";
            this.Text = "Lot Matrix Item Preview";
            ((System.ComponentModel.ISupportInitialize)(this.grdComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
