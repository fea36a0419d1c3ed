/*
 * A card form for editing a panel record built on frmBaseCard, along with small combo-box helpers
 * and two plain classes. The base card calls the overrides here. InitRecord loads or initializes
 * the record in the Panels object BO and copies its fields into the text boxes. SaveRecord copies
 * the boxes back into _borPanel, validates it and saves BO.current. After InitRecordControl,
 * _borPanel and BO.current are the same object. The LOAD tool and the lookup editor button read a
 * chosen file's whole text into _borPanel.Data and put the file's name in the name box, so saving
 * stores that name as the panel's Name. ComboHelper binds DataTables to combo editors and maps
 * selections to integer IDs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using System.IO;

namespace MELDADEX.POP
{
    #region frmPanelCard Class
    public class frmPanelCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Member Variable Declarations
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtData;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
        private Infragistics.Win.Misc.UltraLabel lblVersion;
        private Infragistics.Win.Misc.UltraLabel lblDesc;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private ImageList imageList1;
        /// <summary>
        /// Business object whose `current` member is the record being edited; CBO exposes it
        /// read-only.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.Panels BO;
        public MELDADEX.RMSPOP.Forms.Panels CBO
        {
            get
            {
                return BO;
            }
        }
        /// <summary>
        /// Starts as a detached instance and is replaced by BO.current in InitRecordControl. Only
        /// after that do file data and edits reach the record that SaveRecord saves.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.borPanel _borPanel = new MELDADEX.RMSPOP.Forms.borPanel();
        /// <summary>
        /// Set only after a successful save, so RecordID and ParentRecordID, which both return it,
        /// are 0 until the first save.
        /// </summary>
        private int _RecordID;
        public override int ParentRecordID
        {
            get
            {
                int i = this._RecordID ;
                return i;
            }
        }
        public override int RecordID
        {
            get
            {
                int i = this._RecordID;
                return i;
            }
        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructors

        public frmPanelCard()
        {
            InitializeComponent();
            this.BO = new MELDADEX.RMSPOP.Forms.Panels();
            AssignLabel();
        }
        #endregion Constructors
        private void AssignLabel()
        {
            this.lblName.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
            this.lblDesc.Text = MELDADEX.APP.Resources.AppResource.LBL_DESCRIPTION;
            this.lblVersion.Text = MELDADEX.APP.Resources.AppResource.TXT_VERSION;
        }
        #region Navigate
        protected override void Navigate(int action)
        {
            base.Navigator.Navigate(action, this);
        }
        #endregion Navigate

        #region Init Form and Record
        /// <summary>
        /// A read-only card gets no taskbar entry, and the REFRESH tool is hidden in every mode.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }
        /// <summary>
        /// FORM_ADD with ID 0 starts a blank record. FORM_ADD with a nonzero ID loads that record
        /// as a template, whose ID InitRecordControl then resets to 0. Any other action loads by ID
        /// and puts the loaded Name in the caption. When loading or initializing fails, it returns
        /// false before the base call and the controls are not touched.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            bool result;
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.FORM_ADD)
            {
                this.Text = "Panel : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                if (ID == 0)
                {
                    result = this.BO.InitRec();
                }
                else
                {
                    result = this.BO.Load(ID);
                }
            }
            else
            {
                result = this.BO.Load(ID);
                this.Text = "Panel : " + this.BO.current.Name;
            }
            if (!result)
                return false;
            base.InitRecord(action, ID);
            this.InitRecordControl();
            this.ActiveControl = this.txtData;
            return true;
        }
        /// <summary>
        /// Makes _borPanel the same object as BO.current. In add mode it sets the ID to 0, so a
        /// record loaded as a template is saved with ID 0.
        /// </summary>
        protected override void InitRecordControl()//load record to form
        {
            this._borPanel = this.BO.current;
            if (base.Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.FORM_ADD)
            {
                if (this._borPanel.ID != 0)
                {
                    this._borPanel.ID = 0;
                }
            }
            this.SetLayoutDetails(this.BO.current);
        }

        /// <summary>
        /// Trims the three text boxes into _borPanel. Data is left as set by a file load, since no
        /// box holds it.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.borPanel GetDetails()
        {
            this._borPanel.ID = this.BO.current.ID;
            this._borPanel.Name = this.txtData.Text.Trim();
            this._borPanel.Description = this.txtDesc.Text.Trim();
            this._borPanel.Data = this._borPanel.Data;
            this._borPanel.Version = this.txtVersion.Text.Trim();
            return this._borPanel;
        }

        /// <summary>
        /// Callback raised by Validate. It always shows the message, and for status 0 or 1 it also
        /// moves focus to the name box.
        /// </summary>
        private void _borPanel_ValidationResult(MELDADEX.RMSPOP.Forms.RREventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    this.txtData.Focus();
                    break;
                case 1:
                    this.txtData.Focus();
                    break;
            }
        }
        #endregion Init Form and Record

        #region Delete, Save and MoveRec
        /// <summary>
        /// Returns true only when validation passes and Save completes. A failed validation, a
        /// cancel or a validation exception all return false. Exceptions of any other type are not
        /// caught here and reach the caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;
            try
            {
                MELDADEX.RMSPOP.Forms.borPanel borpanel = GetDetails();
                // Assigned with `=`, so repeated saves replace the handler instead of adding more.
                borpanel.ValidationResult = new MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler(_borPanel_ValidationResult);
                if (borpanel.Validate())
                {
                    this.BO.Save(this.BO.current);
                    // Picks up the ID held by BO.current after Save, which becomes RecordID.
                    this._RecordID = this.BO.current.ID;
                    return true;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                this.ActiveControl = this.txtData;
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(ex.Message);
            }
            return result;
        }
        #endregion Delete, Save and MoveRec

        #region Utility Methods
        private void SetLayoutDetails(MELDADEX.RMSPOP.Forms.borPanel borPanel)
        {
            this.txtData.Text = borPanel.Name;
            this.txtDesc.Text = borPanel.Description;
            this.txtVersion.Text = borPanel.Version;
        }
        #endregion Utility Methods

        #region Toolbar Events
        /// <summary>
        /// LOAD lets the user pick a file, starting in the application folder, and reads its full
        /// text into Data. On an IOException, Data and the box stay unchanged. CLEAR blanks the box
        /// and sets its Tag to 0; _borPanel.Data keeps any loaded content. Any other tool key goes
        /// to the base card.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "LOAD":
                    OpenFileDialog dialog1 = new OpenFileDialog();
                    dialog1.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
                    if (dialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string strFileName = dialog1.FileName;
                        try
                        {
                            _borPanel.Data = File.ReadAllText(strFileName);
                            txtData.Text = dialog1.SafeFileName;
                        }
                        catch (IOException)
                        {
                        }
                    }
                    break;
                case "CLEAR":
                    txtData.Text = "";
                    txtData.Tag = 0;
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        #endregion Toolbar Events

        #region Control Events
        /// <summary>
        /// Same file-load and clear behaviour as the toolbar. The keys match the "lookup" and
        /// "delete" buttons added in InitializeComponent, and any other key is ignored.
        /// </summary>
        private void txtData_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    OpenFileDialog dialog1 = new OpenFileDialog();
                    dialog1.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
                    if (dialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string strFileName = dialog1.FileName;
                        try
                        {
                            _borPanel.Data = File.ReadAllText(strFileName);
                            txtData.Text = dialog1.SafeFileName;
                        }
                        catch (IOException)
                        {
                        }
                    }
                    break;
                case "delete":
                    this.txtData.Text = "";
                    this.txtData.Tag = 0;
                    break;
            }
        }
        #endregion Control Events

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPanelCard));
            this.txtVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtData = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVersion = new Infragistics.Win.Misc.UltraLabel();
            this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(132, 222);
            this.txtVersion.MaxLength = 7;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(127, 21);
            this.txtVersion.TabIndex = 24;
            // 
            // txtData
            // 
            appearance3.Image = "Delete.BMP";
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "delete";
            appearance4.Image = "lookup.ico";
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "lookup";
            this.txtData.ButtonsRight.Add(editorButton1);
            this.txtData.ButtonsRight.Add(editorButton2);
            this.txtData.ImageList = this.imageList1;
            this.txtData.Location = new System.Drawing.Point(132, 168);
            this.txtData.MaxLength = 100;
            this.txtData.Name = "txtData";
            this.txtData.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(341, 21);
            this.txtData.TabIndex = 23;
            this.txtData.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtData_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(132, 195);
            this.txtDesc.MaxLength = 255;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(341, 21);
            this.txtDesc.TabIndex = 22;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(26, 223);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 23);
            this.lblVersion.TabIndex = 20;
            this.lblVersion.Text = "Version:";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(26, 195);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 23);
            this.lblDesc.TabIndex = 18;
            this.lblDesc.Text = "Description:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(26, 170);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 23);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "Name:";
            // 
            // frmPanelCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 273);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPanelCard";
            this.Text = "frmPanelCard";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblDesc, 0);
            this.Controls.SetChildIndex(this.lblVersion, 0);
            this.Controls.SetChildIndex(this.txtDesc, 0);
            this.Controls.SetChildIndex(this.txtData, 0);
            this.Controls.SetChildIndex(this.txtVersion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
    }
    #endregion

    public static class ComboHelper
    {
        /// <summary>
        /// Binds the table and selects the first row, so callers get a selection right away.
        /// </summary>
        public static void FillCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor cmb, System.Data.DataTable dt, string strDisplayMember)
        {
            cmb.DataSource = dt;
            cmb.DisplayMember = strDisplayMember;
            cmb.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns 0 when nothing is selected; otherwise the selected item's DataValue converted to
        /// int, which throws if that value is not numeric.
        /// </summary>
        public static int SelectDataValue(Infragistics.Win.UltraWinEditors.UltraComboEditor cmb)
        {
            int n = 0;
            if (cmb.SelectedItem == null)
            {
                n = 0;
            }
            else
            {
                n = Convert.ToInt32(cmb.SelectedItem.DataValue);
            }
            return n;
        }
        /// <summary>
        /// Fills through the three-argument overload, which selects index 0, then moves the
        /// selection to the requested index.
        /// </summary>
        public static void FillCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor cmb, System.Data.DataTable dt, string strDisplayMember, int intSelectedIndex)
        {
            FillCombo(cmb, dt, strDisplayMember);
            cmb.SelectedIndex = intSelectedIndex;
        }
        /// <summary>
        /// Linear search for the first item whose DataValue equals ID. With values [5, 7, 9], ID 7
        /// gives 1. ID 8 matches nothing and gives 0, the same result as a match on the first item.
        /// </summary>
        public static int GetCmbIndex(Infragistics.Win.UltraWinEditors.UltraComboEditor cmb, int ID)
        {
            int i = 0;
            for (int j = 0; j < cmb.Items.Count; j++)
            {
                if (Convert.ToInt32(cmb.Items[j].DataValue).Equals(ID))
                {
                    i = j;
                    break;
                }
            }
            return i;
        }
    }
    #region GangLevel Informatio

    public class CommonFunction
    {
        public CommonFunction()
        {
        }
    } //CommonFunction

    /// <summary>
    /// Public-field holder for an item ID, lot ID, lot number, quantity and expiry date; the
    /// quantity is a double despite its prefix.
    /// </summary>
    public class LtObj
    {
        public int intItemID;
        public int intLotID;
        public string strLotNo;
        public double intQty;
        public System.DateTime expiryDate;
        public LtObj()
        {
        }
    }
    #endregion

}
