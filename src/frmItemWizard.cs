/*
 * A three-step wizard that creates items one after another in the same window. InitForm has to be
 * called after construction: it loads the departments and suppliers, then the categories of the
 * selected department, then resets to step one. AddPage builds the step panels in order into
 * _pages, and _page tracks the visible one. ShowPage alone changes that index and the buttons'
 * enabled state. Next validates only the first step. Finish reads the amounts, fills and saves a
 * boItem, then clears the fields for the next item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Creates a new item step by step: (1) its lookup code and description, (2) its department,
    /// category and supplier, (3) its price and cost; Finish saves it through the business layer's
    /// item (<see cref="boItem"/>), says so and starts the wizard over for the next item.
    /// </summary>
    public class frmItemWizard : Form
    {
        #region ATTRIBUTES
        private const string TITLE = "New Item Wizard";
        private const string MSG_NUMBER = "{0}: a number must be entered.";
        private const string MSG_SAVED = "The item {0} was created.";
        /// <summary>
        /// Step panels in the order AddPage created them; the index is the step number minus one.
        /// </summary>
        private readonly List<Panel> _pages = new List<Panel>();
        private int _page;
        /// <summary>
        /// Lookup code of the last saved item, used in the confirmation text.
        /// </summary>
        private string _saved = string.Empty;
        private UltraLabel lblStep;
        private UltraTextEditor txtCode;
        private UltraTextEditor txtDescription;
        private UltraComboEditor cboDepartment;
        private UltraComboEditor cboCategory;
        private UltraComboEditor cboSupplier;
        private UltraTextEditor txtPrice;
        private UltraTextEditor txtCost;
        private UltraButton cmdBack;
        private UltraButton cmdNext;
        private UltraButton cmdFinish;
        private UltraButton cmdCancel;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmItemWizard()
        {
            InitializeComponent();
        }

        #region Init
        /// <summary>Fills the lists of departments, categories and suppliers and shows the first step.</summary>
        public void InitForm()
        {
            string l_Cn = GlobalRMS.DbRms.Session.ConnectionString;
            // Departments load before categories because FillCategories reads the selected
            // department.
            Fill(cboDepartment, SqlHelper.ExecuteDataset(l_Cn, CommandType.Text, "SELECT ID, Name FROM Department ORDER BY Name").Tables[0]);
            Fill(cboSupplier, SqlHelper.ExecuteDataset(l_Cn, CommandType.Text, "SELECT ID, SupplierName AS Name FROM Supplier ORDER BY SupplierName").Tables[0]);
            // Called explicitly because cboDepartment_ValueChanged skips the reload while
            // cboCategory has no data source. That is the case while departments are first bound.
            FillCategories();
            Clear();
        }

        private static void Fill(UltraComboEditor combo, DataTable table)
        {
            // A blank row with ID 0 goes at the top of every list and is selected, so 0 means no
            // choice. SaveItem stores that 0 as the id.
            DataRow l_None = table.NewRow();
            l_None["ID"] = 0;
            l_None["Name"] = string.Empty;
            table.Rows.InsertAt(l_None, 0);
            combo.ValueMember = "ID";
            combo.DisplayMember = "Name";
            combo.DataSource = table;
            combo.Value = 0;
        }

        /// <summary>The categories of the chosen department.</summary>
        private void FillCategories()
        {
            // Before a department is chosen the value is 0, so only categories whose DepartmentID
            // is 0 are listed.
            Fill(cboCategory, SqlHelper.ExecuteDataset(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "SELECT ID, Name FROM Category WHERE DepartmentID = @D ORDER BY Name",
                new System.Data.SqlClient.SqlParameter("@D", IdOf(cboDepartment))).Tables[0]);
        }

        private static int IdOf(UltraComboEditor combo)
        {
            // Null and DBNull both map to 0, the same as the blank row.
            return combo.Value == null || combo.Value == DBNull.Value ? 0 : Convert.ToInt32(combo.Value);
        }

        /// <summary>Empties the fields and goes back to the first step.</summary>
        private void Clear()
        {
            txtCode.Text = txtDescription.Text = string.Empty;
            txtPrice.Text = txtCost.Text = "0";
            // When this changes the department, cboDepartment_ValueChanged reloads the categories
            // for no department.
            cboDepartment.Value = 0;
            cboSupplier.Value = 0;
            ShowPage(0);
        }
        #endregion

        #region Steps
        private void ShowPage(int page)
        {
            _page = page;
            for (int i = 0; i < _pages.Count; i++)
                _pages[i].Visible = i == page;
            // Steps are shown one-based: page 0 of three pages reads "Step 1 of 3".
            lblStep.Text = string.Format("Step {0} of {1}", page + 1, _pages.Count);
            cmdBack.Enabled = page > 0;
            // Next is disabled on the last page and Finish is enabled only there, so saving starts
            // from the price step.
            cmdNext.Enabled = page < _pages.Count - 1;
            cmdFinish.Enabled = page == _pages.Count - 1;
        }

        /// <summary>Checks the step shown before the wizard leaves it.</summary>
        private bool CheckPage()
        {
            // Only the first step has required fields. Blank choices on step two are stored as 0,
            // and the amounts are checked in SaveItem.
            if (_page == 0)
            {
                if (txtCode.Text.Trim().Length == 0)
                {
                    txtCode.Focus();
                    GlobalRMS.HandleValidation(string.Format(mdText.MSG_CODE_REQUIRED, "Item"));
                    return false;
                }
                if (txtDescription.Text.Trim().Length == 0)
                {
                    txtDescription.Focus();
                    GlobalRMS.HandleValidation(string.Format(AppResource.MSG_NOT_BLANK, "Description"));
                    return false;
                }
            }
            return true;
        }

        private static bool ReadAmount(UltraTextEditor editor, string caption, out decimal amount)
        {
            string l_Text = editor.Text.Trim();
            // A blank box counts as 0. NumberStyles.Any in the current culture accepts thousands
            // separators and currency symbols. Negatives parse but fail amount >= 0, e.g. "-5" is
            // refused.
            if (decimal.TryParse(l_Text.Length == 0 ? "0" : l_Text, NumberStyles.Any, CultureInfo.CurrentCulture, out amount) && amount >= 0)
                return true;
            editor.Focus();
            GlobalRMS.HandleValidation(string.Format(MSG_NUMBER, caption));
            return false;
        }

        /// <summary>Saves the new item; false when a value is refused.</summary>
        private bool SaveItem()
        {
            decimal l_Price, l_Cost;
            // Both amounts are checked before any item is created. Cost is read only if Price
            // passes.
            if (!ReadAmount(txtPrice, "Price", out l_Price) || !ReadAmount(txtCost, "Cost", out l_Cost))
                return false;
            // InitRec runs before any field of Current is set.
            boItem l_Item = BusinessRule.Current.Activator.CreateItem();
            l_Item.InitRec();
            l_Item.Current.ItemLookupCode = txtCode.Text.Trim();
            l_Item.Current.Description = txtDescription.Text.Trim();
            l_Item.Current.Cost = l_Cost;
            // Price and the three ids are written to the underlying DataRow by column name.
            DataRow l_Row = l_Item.Current.Row;
            l_Row["Price"] = l_Price;
            l_Row["DepartmentID"] = IdOf(cboDepartment);
            l_Row["CategoryID"] = IdOf(cboCategory);
            l_Row["SupplierID"] = IdOf(cboSupplier);
            try
            {
                // A ValidationException sends the user back to step one at the code field. Other
                // exceptions propagate to cmdFinish_Click.
                l_Item.Save();
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
                ShowPage(0);
                txtCode.Focus();
                return false;
            }
            // The code is read back from the item before Clear empties the text box.
            _saved = l_Item.Current.ItemLookupCode;
            return true;
        }
        #endregion

        #region Events
        private void cmdBack_Click(object sender, EventArgs e)
        {
            if (_page > 0)
                ShowPage(_page - 1);
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Only forward moves are validated; Back never calls CheckPage.
            if (_page < _pages.Count - 1 && CheckPage())
                ShowPage(_page + 1);
        }

        private void cmdFinish_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveItem())
                {
                    // Clear returns to step one, and the success message is then put in front of
                    // the step caption, e.g. "The item X was created. Step 1 of 3".
                    Clear();
                    lblStep.Text = string.Format(MSG_SAVED, _saved) + " " + lblStep.Text;
                }
            }
            catch (Exception ex)
            {
                // Any other exception is shown, and the fields keep their values.
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboDepartment_ValueChanged(object sender, EventArgs e)
        {
            // Skips the reload while the category list has no data source, as during InitForm
            // before categories are bound.
            if (cboCategory.DataSource != null)
                FillCategories();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>Adds a step page with its labelled fields.</summary>
        private Panel AddPage(params object[] captionsAndEditors)
        {
            Panel l_Page = new Panel { Location = new Point(12, 40), Size = new Size(420, 130), Name = "pnlStep" + (_pages.Count + 1) };
            for (int i = 0; i < captionsAndEditors.Length; i += 2)
            {
                // Each caption and editor pair takes a 30-pixel row: pair 0 at top 8, pair 1 at
                // 38, pair 2 at 68. Each label sits 4 pixels below its row top.
                int l_Top = 8 + (i / 2) * 30;
                l_Page.Controls.Add(new UltraLabel { AutoSize = true, Location = new Point(4, l_Top + 4), Text = (string)captionsAndEditors[i] });
                // Arguments alternate caption string and editor control. An odd count throws
                // IndexOutOfRangeException, and a wrong type throws InvalidCastException.
                Control l_Editor = (Control)captionsAndEditors[i + 1];
                l_Editor.Location = new Point(130, l_Top);
                l_Editor.Size = new Size(270, 21);
                l_Page.Controls.Add(l_Editor);
            }
            _pages.Add(l_Page);
            // Every page starts visible and overlapping the others until ShowPage hides all but
            // one.
            Controls.Add(l_Page);
            return l_Page;
        }

        /// <summary>
        /// Pages must be added in step order because their index in _pages is the step.
        /// ValueChanged is hooked here, before InitForm binds any data.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStep = new UltraLabel();
            this.txtCode = new UltraTextEditor { Name = "txtCode", MaxLength = 25 };
            this.txtDescription = new UltraTextEditor { Name = "txtDescription", MaxLength = 30 };
            this.cboDepartment = new UltraComboEditor { Name = "cboDepartment" };
            this.cboCategory = new UltraComboEditor { Name = "cboCategory" };
            this.cboSupplier = new UltraComboEditor { Name = "cboSupplier" };
            this.txtPrice = new UltraTextEditor { Name = "txtPrice" };
            this.txtCost = new UltraTextEditor { Name = "txtCost" };
            this.cmdBack = new UltraButton();
            this.cmdNext = new UltraButton();
            this.cmdFinish = new UltraButton();
            this.cmdCancel = new UltraButton();
            this.SuspendLayout();
            this.lblStep.Location = new Point(12, 12);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new Size(420, 20);
            this.Controls.Add(this.lblStep);
            AddPage("Item lookup code:", this.txtCode, "Description:", this.txtDescription);
            AddPage("Department:", this.cboDepartment, "Category:", this.cboCategory, "Supplier:", this.cboSupplier);
            AddPage("Price:", this.txtPrice, "Cost:", this.txtCost);
            this.cboDepartment.ValueChanged += new EventHandler(this.cboDepartment_ValueChanged);
            int l_Left = 72;
            foreach (UltraButton l_Button in new[] { this.cmdBack, this.cmdNext, this.cmdFinish, this.cmdCancel })
            {
                l_Button.Location = new Point(l_Left, 180);
                l_Button.Size = new Size(84, 26);
                this.Controls.Add(l_Button);
                l_Left += 92;
            }
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Text = "< Back";
            this.cmdBack.Click += new EventHandler(this.cmdBack_Click);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Text = AppResource.LBL_NEXT + " >";
            this.cmdNext.Click += new EventHandler(this.cmdNext_Click);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Text = "Finish";
            this.cmdFinish.Click += new EventHandler(this.cmdFinish_Click);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Text = AppResource.CMD_CLOSE;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 218);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmItemWizard";
            this.Text = TITLE;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
