/*
 * Shows the serial numbers of one inventory item in a grid, lets the user pick some, and on save
 * copies the picked rows into the business object's serial status table. The constructor builds
 * the controls, hooks the grid's cell clicks and adds a Select ribbon group with All and None
 * buttons, which InitForm makes visible. InitRecord sets the caption and fills the grid: the
 * lookup's current row supplies the item ID and the header text, and the business object supplies
 * the serial rows. The layout handler shows only the three serial columns. SaveRecord turns the
 * grid selection into new status rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;

using Infragistics.Win.UltraWinGrid;

using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    public class frmOfflineInvSerialNo : frmBaseCard
    {
        #region -------Variable Decleration-------
        /// <summary>
        /// Its ObjectType row must carry ItemID, Description and ItemLookupCode, which
        /// FillSerialGrid reads by name.
        /// </summary>
        private MELDADEX.RMSPOP.Common.ILookupable _lookup;

        /// <summary>
        /// Its current object is both the source of the grid rows and the owner of the
        /// _SerialStatus table that selected rows are added to.
        /// </summary>
        public OfflineInventory _BO;

        private UltraGrid grdSerialNo;
        private UltraTextEditor txtTextDisplay;
        private System.ComponentModel.IContainer components = null;

        #endregion -----Variable Decleration End-----

        #region -------Initialisation-------
        public frmOfflineInvSerialNo(MELDADEX.RMSPOP.Common.ILookupable lookup, OfflineInventory BO)
        {
            // Must come first, because grdSerialNo and txtTextDisplay are only created inside
            // InitializeComponent.
            InitializeComponent();
            _BO = BO;
            _lookup = lookup;

            this.grdSerialNo.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(grdSerialNo_ClickCell);

            //Add Group to toolbar
            RibbonGroup tg = new RibbonGroup("SELE", "Select");
            
            // Index 1 places the Select group second among the HOME tab's groups.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, tg);

            ButtonTool buttonAll = new ButtonTool("FN_ALL");
            buttonAll.SharedProps.Caption = AppResource.CMD_ALL;

            ButtonTool buttonNone = new ButtonTool("FN_NONE");
            buttonNone.SharedProps.Caption = AppResource.TXT_ACTION_NONE;

            // The tools are registered with the toolbar first, because the group's AddToolRange
            // refers to them only by key.
            _toolBar.Tools.AddRange(new ToolBase[] { buttonAll, buttonNone });
            tg.Tools.AddToolRange(new string[] { "FN_ALL", "FN_NONE" });

            _toolBar.Ribbon.Tabs["HOME"].Groups["SELE"].Tools["FN_ALL"].InstanceProps.IsFirstInGroup = true;
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // FN_ALL and FN_NONE are the keys of the buttons made in the constructor; every other
            // key goes to the base form.
            switch (e.Tool.Key)
            {
                case "FN_ALL":
                    SelectRow();
                    break;
                case "FN_NONE":
                    SelectNoRow();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }

        }

        private void grdSerialNo_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Selects the row that the click made active, adding it to the current selection; an
            // empty grid is skipped.
            if (grdSerialNo.Rows.Count > 0)
            {
                grdSerialNo.Rows[grdSerialNo.ActiveRow.Index].Selected = true;
            }
        }

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);

            // A read-only card is kept out of the taskbar.
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;

            _toolBar.Tools["FN_ALL"].SharedProps.Visible = true;
            _toolBar.Tools["FN_NONE"].SharedProps.Visible = true;

            return true;
        }

        private void ReadProperties()
        {
            // Makes one new status row per selected grid row, copying ID and the three serial
            // columns by name. Rows are only added here, so each call appends to whatever the
            // table already holds.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rowID in grdSerialNo.Selected.Rows)
            {
                DataRow drSerialNo  = _BO.current._SerialStatus.NewRow();
                drSerialNo["ID"] = grdSerialNo.Rows[rowID.Index].Cells["ID"].Value;
                drSerialNo["SerialNumber"] = grdSerialNo.Rows[rowID.Index].Cells["SerialNumber"].Value;
                drSerialNo["SerialNumber2"] = grdSerialNo.Rows[rowID.Index].Cells["SerialNumber2"].Value;
                drSerialNo["SerialNumber3"] = grdSerialNo.Rows[rowID.Index].Cells["SerialNumber3"].Value;
                _BO.current._SerialStatus.Rows.Add(drSerialNo);
            }
            
        }

        /// <summary>
        /// Returns true only if ReadProperties finishes. A CancellException returns false with no
        /// message, a ValidationException moves focus to the grid, reports the message and returns
        /// false, and other exceptions propagate.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool _Cancelled = false;
            try
            {
                ReadProperties();
                _Cancelled = true;
            }
            catch (CancellException)
            {
                
            }
            catch (ValidationException vx)
            {
                this.ActiveControl = grdSerialNo;
                GlobalRMS.HandleError(vx.Message);
            }
            
            return _Cancelled;
        }
        #endregion -----Record Actions-----
        #region -------Initialise Record-------

        /// <summary>
        /// Ignores action and ID and returns true after the grid is filled.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {

            bool _Cancelled = false;
            this.Text = AppResource.OFFLINEINV_SERIALNO_FORM_CAPTION;
            _Cancelled = true;

            FillSerialGrid();

            return _Cancelled;
        }

        #endregion -----Initialise Record End-----
        #region -------Format Grid-------

        /// <summary>
        /// Returns true whenever the grid has at least one row and false for an empty grid,
        /// whatever was selected before.
        /// </summary>
        private bool SelectNoRow()
        {
            bool isSelected = false;
            foreach (UltraGridRow grdrow in grdSerialNo.Rows)
            {
                grdrow.Selected = false;
                isSelected = true;
            }
            return isSelected;
        }

        private bool SelectRow()
        {
            bool isSelected = false;
            try
            {
                foreach (UltraGridRow grdrow in grdSerialNo.Rows)
                {
                    grdrow.Selected = true;
                    isSelected = true;
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return isSelected;
        }

        /// <summary>
        /// For example, Description "Cable" and ItemLookupCode "C1" display as "Cable - C1". The
        /// first row is made active and selected, so saving without any click still copies that
        /// row.
        /// </summary>
        private void FillSerialGrid()
        {
            DataRowView dr = _lookup.ObjectType;
            int itemID = Convert.ToInt32(dr["ItemID"]);
            txtTextDisplay.Text = Convert.ToString(dr["Description"]) + " - " + Convert.ToString(dr["ItemLookupCode"]);
            grdSerialNo.DataSource = _BO.current.SerialNo(itemID);

            if (grdSerialNo.Rows.Count > 0)
            {
                grdSerialNo.ActiveRow = grdSerialNo.Rows[0];
                grdSerialNo.Rows[0].Selected = true;
            }
        }

        private void ulgSerialNo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Clicking headers can mark several sort columns, but with ExternalSortMulti the grid
            // leaves the row order unchanged.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {

                    case "SerialNumber":
                        col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
                        // Width, MinWidth and MaxWidth all set to 131 lock the column against
                        // resizing; Tag keeps the same width.
                        col.Width = 131;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        break;
                    case "SerialNumber2":
                        col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_2;
                        col.Width = 131;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        break;
                    case "SerialNumber3":
                        col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_3;
                        col.Width = 131;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        break;
                    // ID and every other column are hidden but stay bound, so ReadProperties can
                    // still read the ID cell.
                    default:
                        col.Hidden = true;
                        break;
                }
            }
        }
        #endregion -----Format Grid End-----

        #region -------Designer-------

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the read-only, centred item text box at y 151, just above the grid at y 176, both
        /// 474 wide.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOfflineInvSerialNo));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.grdSerialNo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtTextDisplay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // grdSerialNo
            // 
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdSerialNo.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdSerialNo.Location = new System.Drawing.Point(10, 176);
            this.grdSerialNo.Name = "grdSerialNo";
            this.grdSerialNo.Size = new System.Drawing.Size(474, 179);
            this.grdSerialNo.TabIndex = 1;
            this.grdSerialNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ulgSerialNo_InitializeLayout);
            // 
            // txtTextDisplay
            // 
            appearance3.TextHAlignAsString = "Center";
            this.txtTextDisplay.Appearance = appearance3;
            this.txtTextDisplay.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.txtTextDisplay.Location = new System.Drawing.Point(10, 151);
            this.txtTextDisplay.Name = "txtTextDisplay";
            this.txtTextDisplay.ReadOnly = true;
            this.txtTextDisplay.Size = new System.Drawing.Size(474, 21);
            this.txtTextDisplay.TabIndex = 9;
            // 
            // frmOfflineInvSerialNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 376);
            this.Controls.Add(this.txtTextDisplay);
            this.Controls.Add(this.grdSerialNo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOfflineInvSerialNo";
            this.Text = "frmOfflineInvSerialNo";
            this.Controls.SetChildIndex(this.grdSerialNo, 0);
            this.Controls.SetChildIndex(this.txtTextDisplay, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextDisplay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion -----Designer End-----
    }
}
